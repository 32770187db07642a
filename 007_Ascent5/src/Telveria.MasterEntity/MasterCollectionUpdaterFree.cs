/*
 * Marks entities of a master collection tree to be removed, either by queuing them in
 * _DeletedItems (Delete) or by setting MASTER_SLAVE_TYPE to DELETE_FREE (Free). Every step writes
 * a node into an XML report. Free on an EntityObject dispatches on its runtime type and walks down
 * the tree: profile to machines, machines to points, points to fault frequencies, gears and
 * measurement locations, then schedule entries and what hangs off them. Lazy navigation
 * collections are loaded before they are read. PARAMSET, COLLECTION_SCHEDULE and
 * COLLECTION_CRITERIA can be shared, so they are freed only when every schedule entry using them
 * lies inside _MasterTopEntity; otherwise an "Ignore" node is reported and the entity is left as
 * it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;

using Telveria.Ascent.DAL;
using System.Data.Objects;
using Telveria.Common.Log;
using Telveria.Common.INI;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        /// <summary>
        /// Queues a collection criteria for deletion unless another part of the database still uses
        /// it. When _PerformDeleteEntity is false, each SCHEDULE_ENTRY with the same CC_ID must
        /// pass IsThisSEInSideEntity against _MasterTopEntity, and one entry outside is enough to
        /// keep it. When _PerformDeleteEntity is true the check is skipped, and the referring
        /// entries are changed instead.
        /// </summary>
        private void Delete(COLLECTION_CRITERIA entity, MyXmlNode reportNode)
        {
            bool isFree = true;
            if (!_PerformDeleteEntity)
            {
                // Entries are found by a query on CC_ID rather than through a navigation property,
                // and the loop stops at the first entry outside the master top entity.
                foreach (SCHEDULE_ENTRY se in _DALIF.DAL.SCHEDULE_ENTRY.Where(x => x.CC_ID == entity.CC_ID).ToList())
                {
                    if (!IsThisSEInSideEntity(se, _MasterTopEntity))
                    {
                        isFree = false;
                        break;
                    }
                }
            }
            if (isFree)
            {
                reportNode = ReportDelete(reportNode, entity);

                // add to delete
                _DeletedItems.Add(entity);

                if (_PerformDeleteEntity)
                {
                    // nullify schedule entry that point to this after delete
                    foreach (SCHEDULE_ENTRY se in _DALIF.DAL.SCHEDULE_ENTRY.Where(x => x.CC_ID == entity.CC_ID).ToList())
                    {
                        se.CC_ID = null;
                        // Each changed entry is recorded in _UpdatedItems alongside the deleted
                        // criteria, so both changes are tracked together.
                        _UpdatedItems.Add(se);
                    }
                }
            }
            else
            {
                // Shared criteria get their own child node, named after the entity type, holding
                // the name, the hash key from MasterCollectionBuilder and the Ignore status. The
                // entity is neither queued nor changed.
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", EntityName(entity));
                reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
                reportNode.Add("Status", "Ignore - Not allowed to delete used by others");
            }
        }

        /// <summary>
        /// Deletes an alarm generator and then each of its thresholds through the ALARM_GEN_THRESH
        /// overload. Because reportNode is replaced by the node ReportDelete returns, the threshold
        /// reports nest under the generator's node.
        /// </summary>
        private void Delete(ALARM_GEN entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);

            // add to delete
            _DeletedItems.Add(entity);

            // The threshold collection is loaded on demand and then copied with ToList, so the
            // loop walks a snapshot rather than the live collection.
            if (!entity.ALARM_GEN_THRESH.IsLoaded)
                entity.ALARM_GEN_THRESH.Load();
            foreach (ALARM_GEN_THRESH c1 in entity.ALARM_GEN_THRESH.ToList())
                Delete(c1, reportNode);
        }

        /// <summary>
        /// Chooses the typed Free overload by testing the runtime type in the order listed; an
        /// entity matching none of these types falls through with no effect and no report.
        /// </summary>
        private void Free(EntityObject entity, bool deleteDefault, MyXmlNode reportNode)
        {
            if (entity is VBPROFILE)
                Free((VBPROFILE)entity, reportNode);
            else if (entity is MACHINE)
                Free((MACHINE)entity, reportNode);
            else if (entity is POINT)
                Free((POINT)entity, reportNode);
            else if (entity is MEAS_LOCATION)
                Free((MEAS_LOCATION)entity, reportNode);
            else if (entity is SCHEDULE_ENTRY)
                Free((SCHEDULE_ENTRY)entity, reportNode);
            else if (entity is GEAR_ON_POINT)
                Free((GEAR_ON_POINT)entity, reportNode);
            else if (entity is FAULT_FREQ)
                Free((FAULT_FREQ)entity, reportNode);
            else if (entity is REB_ON_POINT)
                Free((REB_ON_POINT)entity, reportNode);
            else if (entity is PARAMSET)
                Free((PARAMSET)entity, reportNode);
            else if (entity is COLLECTION_INTERVAL)
                Free((COLLECTION_INTERVAL)entity, reportNode);
            else if (entity is COLLECTION_SCHEDULE)
                Free((COLLECTION_SCHEDULE)entity, reportNode);
            else if (entity is COLLECTION_CRITERIA)
                Free((COLLECTION_CRITERIA)entity, reportNode);
            else if (entity is ONBOARD_COLLECTION_CRITERIA)
                Free((ONBOARD_COLLECTION_CRITERIA)entity, reportNode);
            else if (entity is NUM_DATA_ALARM)
                Free((NUM_DATA_ALARM)entity, reportNode);
            else if (entity is MLOC_ALARM_ENV)
                Free((MLOC_ALARM_ENV)entity, reportNode);
            else if (entity is ALARM_BAND)
                Free((ALARM_BAND)entity, reportNode);
        }
        /// <summary>
        /// Logs the profile name, reports it and marks it DELETE_FREE, then frees each of its
        /// machines under the node ReportFree returned, so the report tree follows the entity tree.
        /// </summary>
        private void Free(VBPROFILE entity, MyXmlNode reportNode)
        {
            LLog.Info(this, "Free vbProfile.Name = \""+entity.NAME+ "\"");
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
            if (!entity.MACHINE.IsLoaded)
                entity.MACHINE.Load();
            foreach (MACHINE c in entity.MACHINE.ToList())
                Free(c, reportNode);
        }
        /// <summary>
        /// Same pattern one level down: marks the machine, then frees every point it owns.
        /// </summary>
        private void Free(MACHINE entity, MyXmlNode reportNode)
        {
            LLog.Info(this, "Free Machine.Name = \"" + entity.NAME + "\"");
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
            if (!entity.POINT.IsLoaded)
                entity.POINT.Load();
            foreach (POINT c in entity.POINT.ToList())
                Free(c, reportNode);
        }
        /// <summary>
        /// Frees a point's children in a fixed order: fault frequencies first, then gears, then
        /// measurement locations. Each collection is loaded on demand before it is copied and
        /// walked.
        /// </summary>
        private void Free(POINT entity, MyXmlNode reportNode)
        {
            LLog.Info(this, "Free Point.Name = \"" + entity.NAME + "\"");
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
            
            if (!entity.FAULT_FREQ.IsLoaded)
                entity.FAULT_FREQ.Load();
            foreach (FAULT_FREQ c in entity.FAULT_FREQ.ToList())
                Free(c, reportNode);

            //GEAR
            if (!entity.GEAR_ON_POINT.IsLoaded)
                entity.GEAR_ON_POINT.Load();
            foreach (GEAR_ON_POINT c in entity.GEAR_ON_POINT.ToList())
                Free(c, reportNode);

            //MEAS_LOC
            if (!entity.MEAS_LOCATION.IsLoaded)
                entity.MEAS_LOCATION.Load();
            foreach (MEAS_LOCATION c in entity.MEAS_LOCATION.ToList())
                Free(c, reportNode);
        }


        // entity is the MEAS_LOC of 2 types P1(normal machine,point) or P2(item on route)
        private void Free(MEAS_LOCATION entity, MyXmlNode reportNode)
        {
            // Marks the measurement location, then frees its alarm environments, and after those
            // its schedule entries, which cascade further down.
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;

            //MLOC_ALARM_ENV
            if (!entity.MLOC_ALARM_ENV.IsLoaded)
                entity.MLOC_ALARM_ENV.Load();
            foreach (MLOC_ALARM_ENV c in entity.MLOC_ALARM_ENV.ToList())
                Free(c, reportNode);

            //TECHNIQUE
            if (!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();
            foreach (SCHEDULE_ENTRY c in entity.SCHEDULE_ENTRY.ToList())
                Free(c, reportNode);
        }
        /// <summary>
        /// Leaf entities such as gears, fault frequencies and bearings on a point are only reported
        /// and marked; they have no children to walk.
        /// </summary>
        private void Free(GEAR_ON_POINT entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
        private void Free(FAULT_FREQ entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
        private void Free(REB_ON_POINT entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }

        /// <summary>
        /// Frees a schedule entry and what it references. PARAMSET and COLLECTION_SCHEDULE are
        /// single references loaded through their Reference properties and may be null. Collection
        /// criteria, alarm bands and numeric alarms are many-valued. Alarm bands are not reached by
        /// navigation: they are queried by the entry's MEAS_LOC_SITE and MEAS_LOC_ID plus
        /// SE_ORDERING_SEQ equal to the entry's ORDERING_SEQ.
        /// </summary>
        private void Free(SCHEDULE_ENTRY entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;

            //PARAMSET (copy)
            if (!entity.PARAMSETReference.IsLoaded)
                entity.PARAMSETReference.Load();
            // The paramset may be shared with other entries; the PARAMSET overload decides whether
            // it is actually freed or reported as ignored.
            if (entity.PARAMSET != null)
                Free(entity.PARAMSET, reportNode);

            //COLLECTION_SCHEDULE (copy)
            if (!entity.COLLECTION_SCHEDULEReference.IsLoaded)
                entity.COLLECTION_SCHEDULEReference.Load();
            if (entity.COLLECTION_SCHEDULE != null)
                Free(entity.COLLECTION_SCHEDULE, reportNode);

            //COLLECTION_CRITERIA
            if (!entity.COLLECTION_CRITERIA.IsLoaded)
                entity.COLLECTION_CRITERIA.Load();
            // Each criteria goes through the COLLECTION_CRITERIA overload, which applies the
            // shared-use check itself.
            foreach (COLLECTION_CRITERIA c in entity.COLLECTION_CRITERIA.ToList())
                Free(c, reportNode);

            //ALARM_BAND
            foreach (ALARM_BAND ab in _DALIF.DAL.ALARM_BAND.Where(x => 
                x.MEAS_LOC_SITE == entity.MEAS_LOC_SITE && 
                x.MEAS_LOC_ID == entity.MEAS_LOC_ID && 
                x.SE_ORDERING_SEQ == entity.ORDERING_SEQ).ToList())
                Free(ab, reportNode);

            //NUM_DATA_ALARM
            if (!entity.NUM_DATA_ALARM.IsLoaded)
                entity.NUM_DATA_ALARM.Load();
            // Numeric alarms are the last children freed for the entry.
            foreach (NUM_DATA_ALARM c in entity.NUM_DATA_ALARM.ToList())
                Free(c, reportNode);
        }
        /// <summary>
        /// A paramset is freed only when every schedule entry that uses it lies inside
        /// _MasterTopEntity. A paramset with no entries counts as free.
        /// </summary>
        private void Free(PARAMSET entity, MyXmlNode reportNode)
        {
            // paramset still used by others is reported with "ignore" message

            bool isFree = true;
            if (!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();

            {
                SCHEDULE_ENTRY se;
                List<SCHEDULE_ENTRY> list = entity.SCHEDULE_ENTRY.ToList();
                int count = list.Count;
                // The loop stops at the first entry outside the master top entity; both the loop
                // condition and the break end it there.
                for (int i = 0; i < count && isFree != false; i++)
                {
                    se = list[i];
                    if (!IsThisSEInSideEntity(se, _MasterTopEntity))
                    {
                        isFree = false;
                        break;
                    }
                }
            }
            if (isFree)
            {
                reportNode = ReportFree(reportNode, entity);
                entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
            }
            else
            {
                // For a shared paramset only the Ignore node is written, and MASTER_SLAVE_TYPE is
                // left unchanged.
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", EntityName(entity));
                reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
                reportNode.Add("Status", "Ignore - Not allowed to delete used by others");
            }
        }
        private void Free(ONBOARD_COLLECTION_CRITERIA entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
        private void Free(NUM_DATA_ALARM entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
        private void Free(MLOC_ALARM_ENV entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
        /// <summary>
        /// Marks the alarm band, then frees its MLOC_SPA_ALRM_RG rows through the overload below,
        /// which only reports and marks them.
        /// </summary>
        private void Free(ALARM_BAND entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;

            //MLOC_SPA_ALRM_RG
            if (!entity.MLOC_SPA_ALRM_RG.IsLoaded)
                entity.MLOC_SPA_ALRM_RG.Load();
            foreach (MLOC_SPA_ALRM_RG b in entity.MLOC_SPA_ALRM_RG.ToList())
                Free(b, reportNode);
        }
        private void Free(MLOC_SPA_ALRM_RG entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
        /// <summary>
        /// A collection schedule is freed only when every schedule entry using it is inside
        /// _MasterTopEntity, and its intervals are freed only in that case. Example: with three
        /// entries, two inside and one on another route, the schedule gets an Ignore node and its
        /// intervals are not touched.
        /// </summary>
        private void Free(COLLECTION_SCHEDULE entity, MyXmlNode reportNode)
        {
            bool isFree = true;
            if (!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();

            {
                SCHEDULE_ENTRY se;
                List<SCHEDULE_ENTRY> list = entity.SCHEDULE_ENTRY.ToList();
                int count = list.Count;
                // Finds the first entry outside the master top entity, as in the paramset check.
                for (int i = 0; i < count && isFree != false; i++)
                {
                    se = list[i];
                    if (!IsThisSEInSideEntity(se, _MasterTopEntity))
                    {
                        isFree = false;
                        break;
                    }
                }
            }
            if (isFree)
            {
                reportNode = ReportFree(reportNode, entity);
                entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;

                // only free the interval span schedule
                if (!entity.COLLECTION_INTERVAL.IsLoaded)
                    entity.COLLECTION_INTERVAL.Load();

                {
                    COLLECTION_INTERVAL ci;
                    List<COLLECTION_INTERVAL> list = entity.COLLECTION_INTERVAL.ToList();
                    int count = list.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ci = list[i];
                        Free(ci, reportNode);
                    }
                }
            }
            else
            {
                // Shared schedules are reported as ignored with their type name, name and hash
                // key.
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", EntityName(entity));
                reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
                reportNode.Add("Status", "Ignore - Not allowed to delete used by others");
            }
        }
        /// <summary>
        /// Works like the COLLECTION_CRITERIA Delete overload, but marks the criteria DELETE_FREE
        /// instead of adding it to _DeletedItems. It is reached from Free(SCHEDULE_ENTRY) and from
        /// the type dispatch.
        /// </summary>
        private void Free(COLLECTION_CRITERIA entity, MyXmlNode reportNode)
        {
            bool isFree = true;
            // The shared-use query runs only when _PerformDeleteEntity is false; in delete mode
            // the criteria is always freed and its referring entries are changed instead.
            if (!_PerformDeleteEntity)
            {
                foreach (SCHEDULE_ENTRY se in _DALIF.DAL.SCHEDULE_ENTRY.Where(x => x.CC_ID == entity.CC_ID).ToList())
                {
                    if (!IsThisSEInSideEntity(se, _MasterTopEntity))
                    {
                        isFree = false;
                        break;
                    }
                }
            }
            if (isFree)
            {
                reportNode = ReportFree(reportNode, entity);
                entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;

                if (_PerformDeleteEntity)
                {
                    // nullify schedule entry that point to this after delete
                    foreach (SCHEDULE_ENTRY se in _DALIF.DAL.SCHEDULE_ENTRY.Where(x => x.CC_ID == entity.CC_ID).ToList())
                    {
                        // Every entry with this CC_ID is changed, including entries outside the
                        // master top entity.
                        se.CC_ID = null;
                        _UpdatedItems.Add(se);
                    }
                }
            }
            else
            {
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", EntityName(entity));
                reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
                reportNode.Add("Status", "Ignore - Not allowed to delete used by others");
            }
        }
        private void Free(COLLECTION_INTERVAL entity, MyXmlNode reportNode)
        {
            reportNode = ReportFree(reportNode, entity);
            entity.MASTER_SLAVE_TYPE = (int)MASTER_SLAVE_TYPES.DELETE_FREE;
        }
                
        #region key and value of report dual channel
        /// <summary>
        /// Returns a display label for a master dual-channel key, or null when the key is null or
        /// empty. The first time a key is seen, a label is built from the machine name, the point
        /// name and a running number, then cached in _DualChannelHash; later calls return the
        /// cached label. Example: with an empty table, key A on machine M, point P gives "Dual: M -
        /// P #1 [C]", a second new key gets #2, and key A again returns the #1 label.
        /// </summary>
        private string BuildDualKey(MEAS_LOCATION parent, string masterDual)
        {
            if (masterDual != null && masterDual.Length > 0)
            {
                if (_DualChannelHash.Contains(masterDual))
                    return (string)_DualChannelHash[masterDual];
                else
                {
                    // The running number is the table size plus one, so labels are numbered in the
                    // order keys first appear. A new key needs parent.POINT and its MACHINE to be
                    // set.
                    string val = "Dual: " + parent.POINT.MACHINE.NAME +" - "+parent.POINT.NAME + " #" + (_DualChannelHash.Count + 1) + " [C]";
                    _DualChannelHash.Add(masterDual, val);
                    return val;
                }
            }
            return null;
        }
        #endregion
    }
}
