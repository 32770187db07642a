/*
 * Walks a tree of entities below a machine and collects each one for deletion. Each Delete
 * overload writes a report entry through ReportDelete, adds the entity to the shared _DeletedItems
 * list, then loads dependent references and collections on demand and recurses into them. The node
 * ReportDelete returns is passed to the children, so the report nests the same way the entities
 * do. The overloads themselves only fill _DeletedItems and the report; they make no delete call on
 * the context. PARAMSET and COLLECTION_SCHEDULE are the exceptions: they are collected only when
 * every schedule entry using them lies inside _MasterTopEntity, and otherwise they get an Ignore
 * entry in the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telveria.Ascent.DAL;
using Telveria.Common.Log;
using System.Data.Objects.DataClasses;
using Telveria.Common.INI;
using Telveria.Common.DAL;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        /// <summary>
        /// Root of the cascade for a machine. It handles the machine's checked record, balances,
        /// balance-machine links and remarks, and then its points. Each point goes on to
        /// measurement locations, then schedule entries, and then alarms.
        /// </summary>
        private void Delete(MACHINE entity, MyXmlNode reportNode)
        {
            LLog.Info(this, "Delete Machine.Name = \"" + entity.NAME + "\"");
            // reportNode is replaced by the node ReportDelete returns, so every child deleted
            // below is reported under this machine's entry rather than next to it.
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //MACHINE_CHECKED
            if (!entity.MACHINE_CHECKEDReference.IsLoaded)
                entity.MACHINE_CHECKEDReference.Load();
            // The IsLoaded check stops an already materialized reference from being queried again.
            // A missing related row leaves the reference null, and then the nested delete is
            // skipped.
            if (entity.MACHINE_CHECKED != null)
                Delete(entity.MACHINE_CHECKED, reportNode);

            //BALANCE
            if (!entity.BALANCE.IsLoaded)
                entity.BALANCE.Load();
            // ToList takes a separate list of the children, so the loop does not iterate the live
            // EntityCollection while the nested Delete calls run.
            foreach (BALANCE item in entity.BALANCE.ToList<BALANCE>())
                Delete(item, reportNode);

            //BALANCE_MACHINE
            if (!entity.BALANCE_MACHINE.IsLoaded)
                entity.BALANCE_MACHINE.Load();
            foreach (BALANCE_MACHINE item in entity.BALANCE_MACHINE.ToList<BALANCE_MACHINE>())
                Delete(item, reportNode);

            //MACHINE_REM
            if (!entity.MACHINE_REM.IsLoaded)
                entity.MACHINE_REM.Load();
            foreach (MACHINE_REM item in entity.MACHINE_REM.ToList<MACHINE_REM>())
                Delete(item, reportNode);

            //POINT
            if (!entity.POINT.IsLoaded)
                entity.POINT.Load();
            foreach (POINT item in entity.POINT.ToList<POINT>())
                Delete(item, reportNode);
        }

        /// <summary>
        /// Same pattern as the machine: log, report, collect, then cascade. MEAS_LOCATION is
        /// handled last, and it carries the deepest subtree (schedule entries, events, alarm data).
        /// </summary>
        private void Delete(POINT entity, MyXmlNode reportNode)
        {
            LLog.Info(this, "Delete Point.Name = \"" + entity.NAME + "\"");
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //POINT_CHECKED
            if (!entity.POINT_CHECKEDReference.IsLoaded)
                entity.POINT_CHECKEDReference.Load();
            if (entity.POINT_CHECKED != null)
                Delete(entity.POINT_CHECKED, reportNode);

            //DIAG_UNIT
            if (!entity.DIAG_UNIT.IsLoaded)
                entity.DIAG_UNIT.Load();
            foreach (DIAG_UNIT item in entity.DIAG_UNIT.ToList<DIAG_UNIT>())
                Delete(item, reportNode);

            //FAULT_FREQ
            if (!entity.FAULT_FREQ.IsLoaded)
                entity.FAULT_FREQ.Load();
            foreach (FAULT_FREQ item in entity.FAULT_FREQ.ToList<FAULT_FREQ>())
                Delete(item, reportNode);

            //GEAR_ON_POINT
            if (!entity.GEAR_ON_POINT.IsLoaded)
                entity.GEAR_ON_POINT.Load();
            foreach (GEAR_ON_POINT item in entity.GEAR_ON_POINT.ToList<GEAR_ON_POINT>())
                Delete(item, reportNode);

            //POINT_REM
            if (!entity.POINT_REM.IsLoaded)
                entity.POINT_REM.Load();
            foreach (POINT_REM item in entity.POINT_REM.ToList<POINT_REM>())
                Delete(item, reportNode);

            //REB_ON_POINT
            if (!entity.REB_ON_POINT.IsLoaded)
                entity.REB_ON_POINT.Load();
            foreach (REB_ON_POINT item in entity.REB_ON_POINT.ToList<REB_ON_POINT>())
                Delete(item, reportNode);

            //MEAS_LOCATION
            if (!entity.MEAS_LOCATION.IsLoaded)
                entity.MEAS_LOCATION.Load();
            foreach (MEAS_LOCATION item in entity.MEAS_LOCATION.ToList<MEAS_LOCATION>())
                Delete(item, reportNode);
        }

        /// <summary>
        /// Unlike the machine and point overloads, this one writes no log line; it only reports and
        /// collects.
        /// </summary>
        private void Delete(MEAS_LOCATION entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //MEAS_LOCATION_CHECKED
            if (!entity.MEAS_LOCATION_CHECKEDReference.IsLoaded)
                entity.MEAS_LOCATION_CHECKEDReference.Load();
            if (entity.MEAS_LOCATION_CHECKED != null)
                Delete(entity.MEAS_LOCATION_CHECKED, reportNode);

            //MEAS_EVENT
            if (!entity.MEAS_EVENT.IsLoaded)
                entity.MEAS_EVENT.Load();
            foreach (MEAS_EVENT item in entity.MEAS_EVENT.ToList<MEAS_EVENT>())
                Delete(item, reportNode);

            //MLOC_ALARM_ENV
            if (!entity.MLOC_ALARM_ENV.IsLoaded)
                entity.MLOC_ALARM_ENV.Load();
            foreach (MLOC_ALARM_ENV item in entity.MLOC_ALARM_ENV.ToList<MLOC_ALARM_ENV>())
                Delete(item, reportNode);

            //MEAS_LOCATION_REM
            if (!entity.MEAS_LOCATION_REM.IsLoaded)
                entity.MEAS_LOCATION_REM.Load();
            foreach (MEAS_LOCATION_REM item in entity.MEAS_LOCATION_REM.ToList<MEAS_LOCATION_REM>())
                Delete(item, reportNode);

            //SCHEDULE_ENTRY
            if (!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();
            foreach (SCHEDULE_ENTRY item in entity.SCHEDULE_ENTRY.ToList<SCHEDULE_ENTRY>())
                Delete(item, reportNode);
        }

        /// <summary>
        /// Leaf overload: these entities have no dependents followed here, so they are only
        /// reported and collected.
        /// </summary>
        private void Delete(GEAR_ON_POINT entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);
        }

        /// <summary>
        /// Leaf overload with the same handling as GEAR_ON_POINT.
        /// </summary>
        private void Delete(FAULT_FREQ entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);
        }

        /// <summary>
        /// Cascades only into this entity's REB_ON_POINT_REM rows.
        /// </summary>
        private void Delete(REB_ON_POINT entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //REB_ON_POINT_REM
            if (!entity.REB_ON_POINT_REM.IsLoaded)
                entity.REB_ON_POINT_REM.Load();
            foreach (REB_ON_POINT_REM item in entity.REB_ON_POINT_REM.ToList<REB_ON_POINT_REM>())
                Delete(item, reportNode);
        }

        private void Delete(REB_ON_POINT_REM entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);
        }

        /// <summary>
        /// Follows single references to PARAMSET, COLLECTION_SCHEDULE and WOHV_CRITERIA. The
        /// PARAMSET and COLLECTION_SCHEDULE overloads may decline when another schedule entry still
        /// uses them. Alarm bands are found with a query rather than a navigation property. The
        /// query matches MEAS_LOC_SITE and MEAS_LOC_ID, and compares the band's SE_ORDERING_SEQ
        /// with this entry's ORDERING_SEQ.
        /// </summary>
        private void Delete(SCHEDULE_ENTRY entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //SCHEDULE_ENTRY_CHECKED
            if (!entity.SCHEDULE_ENTRY_CHECKEDReference.IsLoaded)
                entity.SCHEDULE_ENTRY_CHECKEDReference.Load();
            if (entity.SCHEDULE_ENTRY_CHECKED != null)
                Delete(entity.SCHEDULE_ENTRY_CHECKED, reportNode);

            //PARAMSET
            if (!entity.PARAMSETReference.IsLoaded)
                entity.PARAMSETReference.Load();
            // A parameter set can be referenced by several schedule entries, so whether it is
            // collected is decided inside its own overload, not here.
            if (entity.PARAMSET != null)
                Delete(entity.PARAMSET, reportNode);

            //COLLECTION_SCHEDULE
            if (!entity.COLLECTION_SCHEDULEReference.IsLoaded)
                entity.COLLECTION_SCHEDULEReference.Load();
            if (entity.COLLECTION_SCHEDULE != null)
                Delete(entity.COLLECTION_SCHEDULE, reportNode);

            //WOHV_CRITERIA
            if (!entity.WOHV_CRITERIAReference.IsLoaded)
                entity.WOHV_CRITERIAReference.Load();
            if (entity.WOHV_CRITERIA != null)
                Delete(entity.WOHV_CRITERIA, reportNode);

            //COLLECTION_CRITERIA
            if (!entity.COLLECTION_CRITERIA.IsLoaded)
                entity.COLLECTION_CRITERIA.Load();
            // After the criteria come the alarm bands found by the query below, then numeric data,
            // numeric alarms and diag-unit links.
            foreach (COLLECTION_CRITERIA item in entity.COLLECTION_CRITERIA.ToList<COLLECTION_CRITERIA>())
                Delete(item, reportNode);

            //ALARM_BAND
            foreach (ALARM_BAND item in _DALIF.DAL.ALARM_BAND.Where(x => x.MEAS_LOC_SITE == entity.MEAS_LOC_SITE && x.MEAS_LOC_ID == entity.MEAS_LOC_ID && x.SE_ORDERING_SEQ == entity.ORDERING_SEQ).ToList<ALARM_BAND>())
                Delete(item, reportNode);

            //NUM_DATA
            if (!entity.NUM_DATA.IsLoaded)
                entity.NUM_DATA.Load();
            foreach (NUM_DATA item in entity.NUM_DATA.ToList<NUM_DATA>())
                Delete(item, reportNode);

            //NUM_DATA_ALARM
            if (!entity.NUM_DATA_ALARM.IsLoaded)
                entity.NUM_DATA_ALARM.Load();
            foreach (NUM_DATA_ALARM item in entity.NUM_DATA_ALARM.ToList<NUM_DATA_ALARM>())
                Delete(item, reportNode);

            //DIAG_UNIT_SCHEDULE_ENTRY
            if (!entity.DIAG_UNIT_SCHEDULE_ENTRY.IsLoaded)
                entity.DIAG_UNIT_SCHEDULE_ENTRY.Load();
            foreach (DIAG_UNIT_SCHEDULE_ENTRY item in entity.DIAG_UNIT_SCHEDULE_ENTRY.ToList<DIAG_UNIT_SCHEDULE_ENTRY>())
                Delete(item, reportNode);
        }

        /// <summary>
        /// Collected only if no schedule entry outside the current top entity uses it. Example:
        /// entries A and B reference this set, A lies under _MasterTopEntity and B does not.
        /// IsThisSEInSideEntity returns false for B, bDelete becomes false, and the set is reported
        /// as Ignore and left out of _DeletedItems. With no referencing entries the loop never runs
        /// and the set is collected.
        /// </summary>
        private void Delete(PARAMSET entity, MyXmlNode reportNode)
        {
            Boolean bDelete = true;
            // The loaded entries include the schedule entry whose deletion led here, which counts
            // as inside the top entity.
            if (!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();
            SCHEDULE_ENTRY se;
            foreach (var item in entity.SCHEDULE_ENTRY.ToList<SCHEDULE_ENTRY>())
            {
                se = item;
                // The first outside entry settles the answer, so the loop stops there.
                if (!IsThisSEInSideEntity(se, _MasterTopEntity))
                {
                    bDelete = false;
                    break;
                }
            }

            if (bDelete)
            {
                // On the delete path ReportDelete writes the normal entry, and return skips the
                // Ignore reporting below.
                reportNode = ReportDelete(reportNode, entity);
                _DeletedItems.Add(entity);
                return;
            }

            // The Ignore entry is built by hand: a child node named after the entity type, holding
            // Name, the builder's hash key under Child, and a Status text. The entity is not added
            // to _DeletedItems.
            reportNode = reportNode.Add(entity.GetType().Name);
            reportNode.Add("Name", EntityName(entity));
            reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
            reportNode.Add("Status", "Ignore - Not allowed to delete used by others");
        }

        /// <summary>
        /// Cascades into the event's checked record, remarks, balance phase readings, FFT data,
        /// notes and time data.
        /// </summary>
        private void Delete(MEAS_EVENT entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //MEAS_EVENT_CHECKED
            if (!entity.MEAS_EVENT_CHECKEDReference.IsLoaded)
                entity.MEAS_EVENT_CHECKEDReference.Load();
            if (entity.MEAS_EVENT_CHECKED != null)
                Delete(entity.MEAS_EVENT_CHECKED, reportNode);

            //MEAS_EVENT_REM
            if (!entity.MEAS_EVENT_REM.IsLoaded)
                entity.MEAS_EVENT_REM.Load();
            foreach (MEAS_EVENT_REM item in entity.MEAS_EVENT_REM.ToList<MEAS_EVENT_REM>())
                Delete(item, reportNode);

            //BALANCE_PHASE_READING
            if (!entity.BALANCE_PHASE_READING.IsLoaded)
                entity.BALANCE_PHASE_READING.Load();
            foreach (BALANCE_PHASE_READING item in entity.BALANCE_PHASE_READING.ToList<BALANCE_PHASE_READING>())
                Delete(item, reportNode);

            //SP_FFT_DATA
            if (!entity.SP_FFT_DATA.IsLoaded)
                entity.SP_FFT_DATA.Load();
            foreach (SP_FFT_DATA item in entity.SP_FFT_DATA.ToList<SP_FFT_DATA>())
                Delete(item, reportNode);

            //SP_NOTE
            if (!entity.SP_NOTE.IsLoaded)
                entity.SP_NOTE.Load();
            foreach (SP_NOTE item in entity.SP_NOTE.ToList<SP_NOTE>())
                Delete(item, reportNode);

            //SP_TIME_DATA
            if (!entity.SP_TIME_DATA.IsLoaded)
                entity.SP_TIME_DATA.Load();
            foreach (SP_TIME_DATA item in entity.SP_TIME_DATA.ToList<SP_TIME_DATA>())
                Delete(item, reportNode);
        }

        /// <summary>
        /// Numeric data carries only an optional checked record.
        /// </summary>
        private void Delete(NUM_DATA entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //NUM_DATA_CHECKED
            if (!entity.NUM_DATA_CHECKEDReference.IsLoaded)
                entity.NUM_DATA_CHECKEDReference.Load();
            if (entity.NUM_DATA_CHECKED != null)
                Delete(entity.NUM_DATA_CHECKED, reportNode);
        }

        /// <summary>
        /// Cascades into the single ALARM_GEN reference when one exists.
        /// </summary>
        private void Delete(NUM_DATA_ALARM entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //ALARM_GEN
            if (!entity.ALARM_GENReference.IsLoaded)
                entity.ALARM_GENReference.Load();
            if (entity.ALARM_GEN != null)
                Delete(entity.ALARM_GEN, reportNode);
        }

        /// <summary>
        /// Same shape as NUM_DATA_ALARM, plus the checked rows, which come from a data-access
        /// helper rather than a navigation property.
        /// </summary>
        private void Delete(MLOC_ALARM_ENV entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            //MLOC_ALARM_ENV_CHECKED
            List<MLOC_ALARM_ENV_CHECKED> list = _DALIF.GetAlarmEnvCheck(entity);
            // The list returned by GetAlarmEnvCheck is looped over directly, with no ToList copy
            // taken here.
            foreach (MLOC_ALARM_ENV_CHECKED item in list)
                Delete(item, reportNode);//MLOC_ALARM_ENV_CHECKED is also EntityObject

            //ALARM_GEN
            if (!entity.ALARM_GENReference.IsLoaded)
                entity.ALARM_GENReference.Load();
            if (entity.ALARM_GEN != null)
                Delete(entity.ALARM_GEN, reportNode);
        }

        /// <summary>
        /// Children are handled in order: checked rows, then MLOC_SPA_ALRM_RG rows, then the
        /// optional ALARM_GEN reference. Each one is loaded first if not yet loaded.
        /// </summary>
        private void Delete(ALARM_BAND entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            if (!entity.ALARM_BAND_CHECKED.IsLoaded)
                entity.ALARM_BAND_CHECKED.Load();
            foreach (ALARM_BAND_CHECKED item in entity.ALARM_BAND_CHECKED.ToList<ALARM_BAND_CHECKED>())
                Delete(item, reportNode);

            if (!entity.MLOC_SPA_ALRM_RG.IsLoaded)
                entity.MLOC_SPA_ALRM_RG.Load();
            foreach (MLOC_SPA_ALRM_RG item in entity.MLOC_SPA_ALRM_RG.ToList<MLOC_SPA_ALRM_RG>())
                Delete(item, reportNode);

            if (!entity.ALARM_GENReference.IsLoaded)
                entity.ALARM_GENReference.Load();
            if (entity.ALARM_GEN != null)
                Delete(entity.ALARM_GEN, reportNode);
        }

        /// <summary>
        /// Leaf overload: report and collect only.
        /// </summary>
        private void Delete(MLOC_SPA_ALRM_RG entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);
        }

        /// <summary>
        /// Uses the same guard as PARAMSET: the schedule is collected only when all its schedule
        /// entries lie inside _MasterTopEntity. Only a collected schedule also cascades into its
        /// COLLECTION_INTERVAL rows.
        /// </summary>
        private void Delete(COLLECTION_SCHEDULE entity, MyXmlNode reportNode)
        {
            Boolean bDelete = true;
            if (!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();
            SCHEDULE_ENTRY se;
            foreach (var item in entity.SCHEDULE_ENTRY.ToList<SCHEDULE_ENTRY>())
            {
                se = item;
                if (!IsThisSEInSideEntity(se, _MasterTopEntity))
                {
                    bDelete = false;
                    break;
                }
            }

            // An empty SCHEDULE_ENTRY collection leaves bDelete true, so a schedule no entry uses
            // is collected.
            if (bDelete)
            {
                reportNode = ReportDelete(reportNode, entity);
                _DeletedItems.Add(entity);

                // Intervals are loaded only on the delete path, so an ignored schedule keeps its
                // intervals and triggers no extra query.
                if (!entity.COLLECTION_INTERVAL.IsLoaded)
                    entity.COLLECTION_INTERVAL.Load();
                foreach (var item in entity.COLLECTION_INTERVAL.ToList<COLLECTION_INTERVAL>())
                    Delete(item, reportNode);
                // Return ends the method here so the Ignore entry below is written only when
                // deletion was refused.
                return;
            }

            // The Ignore report matches the PARAMSET one: type-named node, Name, Child hash key
            // and a Status text, with nothing added to _DeletedItems.
            reportNode = reportNode.Add(entity.GetType().Name);
            reportNode.Add("Name", EntityName(entity));
            reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
            reportNode.Add("Status", "Ignore - Not allowed to delete used by others");
        }

    }

}
