/*
 * Reconciles a child collection of entity objects against the matching master collection and
 * records each outcome as an XML report node. CompareLists sorts both lists by name and walks them
 * together like a merge. Matched pairs go to Update, and unmatched entries are routed by the
 * MEMergeOptions flags to Delete, Free, creation through Update with a null child, or an "ignored"
 * report. CheckOldSlave and EntityName classify and label an entity by testing its runtime type
 * against a fixed chain of entity classes. The Report helpers each append one node named after the
 * entity's type. The Delete overloads report an entity and add it to the shared _DeletedItems
 * list, and a VBPROFILE deletion cascades to its machines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;

using Telveria.Common;
using Telveria.Common.INI;
using Telveria.Common.SpreadsheetGear;
using Telveria.Ascent.DAL;
using Telveria.Common.LQueryBuilder;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        /// <summary>
        /// Merges the child list against the master list for one parent. Both lists are walked in
        /// name order with index i into list and j into masterList, and each step advances at least
        /// one index. For example, with list names [A, C] and master names [B, C], A vs B gives
        /// diff &lt; 0, so A is handled as an extra child and i becomes 1. C vs B gives diff &gt;
        /// 0, so B may be created and j becomes 1. C vs C then calls Update, and both indexes move
        /// past the end. Two empty lists produce no calls and no report nodes.
        /// </summary>
        private void CompareLists<T>(EntityObject parent,List<T> list, List<T> masterList, MyXmlNode reportNode, MEMergeOptions option) where T : EntityObject
        {
            // sort fixes the name order that the merge walk depends on. sortCheck compares by id
            // and is used only in the MatchOnName fallback below.
            AscentDALSort<T> sort = new AscentDALSort<T>(SortType.ByName, _DALIF, true);
            AscentDALSort<T> sortCheck = new AscentDALSort<T>(SortType.ById, _DALIF, true);

            // Sorting is done in place, so the caller's lists are left reordered. The merge is
            // only correct because both lists share the same ordering.
            list.Sort(sort);
            masterList.Sort(sort);

            int i;
            int count1 = list.Count;
            int j;
            int count2 = masterList.Count;

            i = 0;
            j = 0;
            // The loop runs until both lists are consumed. Leftovers on either side are handled by
            // the branches where the other index has already reached its end.
            while (i < count1 || j < count2)
            {
                if (i < count1)
                {
                    int diff;

                    if (j < count2)
                    {
                        // Only the sign of diff is used. Negative means list[i] sorts before
                        // masterList[j], so it has no name partner in the master list. Positive
                        // means the master item has no partner in the child list.
                        diff = sort.Compare(list[i],masterList[j]);
                        if (diff == 0)
                        {
                            // Same name on both sides, so the child is updated from its master and
                            // both cursors advance together.
                            Update(parent, list[i],masterList[j],reportNode);

                            i++;
                            j++;
                        }
                        else
                        {
                            // With MatchOnName set, a name mismatch gets a second chance. The
                            // remaining child entries that are not old slaves are searched for one
                            // whose id equals the current master item's id.
                            if ((option & MEMergeOptions.MatchOnName) == MEMergeOptions.MatchOnName)
                            {
                                for (int k = i; k < count1; k++)
                                {
                                    if (!CheckOldSlave(list[k]))
                                    {
                                        int diffId = sortCheck.Compare(list[k], masterList[j]);
                                        if (diffId == 0)
                                        {
                                            //Update the wrong one first then delete it later;
                                            Update(parent, list[k], masterList[j], reportNode);
                                            // The id-matched child is removed from list so the
                                            // merge never visits it again. count1 is refreshed
                                            // because the loop bound is cached.
                                            list.RemoveAt(k);
                                            j++;
                                            count1 = list.Count;
                                            // Setting diff to 0 skips both mismatch branches for
                                            // this pass. Only j has moved, so list[i] is compared
                                            // again against the next master item.
                                            diff = 0;
                                            break;
                                        }
                                    }
                                }
                            }
                            // list[i] has no master counterpart. How it is treated depends on
                            // whether it is an old slave and on which removal flags are set.
                            if(diff < 0)
                            {
                                if (CheckOldSlave(list[i]))
                                {
                                    if ((option & MEMergeOptions.RemoveOldSlaves) == MEMergeOptions.RemoveOldSlaves)
                                    {
                                        // Delete items on master if they no longer exist on site
                                        Delete(list[i], true, reportNode);
                                    }
                                    else
                                    {
                                        // Without RemoveOldSlaves, an old slave is passed to Free
                                        // instead of being deleted.
                                        Free(list[i], true, reportNode);
                                    }
                                }
                                else if ((option & MEMergeOptions.RemoveExtraSlaves) == MEMergeOptions.RemoveExtraSlaves)
                                {
                                    // Delete items on master if they no longer exist on site

                                    Delete(list[i], true,reportNode);

                                }
                                else
                                {
                                    //Ignore it
                                    MyXmlNode node; node = reportNode.Add(list[i].GetType().Name);
                                    // With no removal flag set, the child is kept as it is and
                                    // only recorded with status "ignored" together with its hash
                                    // key.
                                    node.Add("Name", EntityName(list[i]));
                                    node.Add("Child", MasterCollectionBuilder.buildHashKey(list[i]));
                                    node.Add("Status", "ignored");
                                }
                                // The child has been dealt with whichever branch ran, so only i
                                // moves on and the same master item is compared next.
                                i++;
                            }
                            else if (diff > 0)
                            {
                                // The master item is missing from the child list. It is created
                                // through Update with a null child only when AddExtraSlaves is
                                // set; otherwise it is skipped without a report.
                                if ((option & MEMergeOptions.AddExtraSlaves) == MEMergeOptions.AddExtraSlaves)
                                {
                                    // Create new item
                                    Update(parent, null,masterList[j],reportNode);
                                }
                                j++;
                            }
                        }
                    }
                    else
                    {
                        // The master list is exhausted, so every remaining child is handled
                        // exactly like the diff < 0 case above.
                        if (CheckOldSlave(list[i]))
                        {
                            if ((option & MEMergeOptions.RemoveOldSlaves) == MEMergeOptions.RemoveOldSlaves)
                            {
                                // Delete items on master if they no longer exist on site
                                Delete(list[i], true, reportNode);
                            }
                            else
                            {
                                Free(list[i], true, reportNode);
                            }
                        }
                        else if ((option & MEMergeOptions.RemoveExtraSlaves) == MEMergeOptions.RemoveExtraSlaves)
                        {
                            // Delete items on master if they no longer exist on site

                            Delete(list[i], true, reportNode);

                        }
                        else
                        {
                            //Ignore it
                            MyXmlNode node; node = reportNode.Add(list[i].GetType().Name);
                            node.Add("Name", EntityName(list[i]));
                            node.Add("Child", MasterCollectionBuilder.buildHashKey(list[i]));
                            node.Add("Status", "ignored");
                        }
                        i++;
                    }
                }
                else
                {
                    // The child list is exhausted, so every remaining master item is handled like
                    // the diff > 0 case and is created only under AddExtraSlaves.
                    if ((option & MEMergeOptions.AddExtraSlaves) == MEMergeOptions.AddExtraSlaves)
                    {
                        // Create new item
                        Update(parent,null, masterList[j], reportNode);
                    }
                    j++;
                }
            }
        }
        /// <summary>
        /// Returns true when the entity's MASTER_SLAVE_TYPE, cast to MEMasterSlaveType, is anything
        /// other than None. A null entity, a type that is not in the chain, or any exception during
        /// the lookup all leave type at None, so the result is false.
        /// </summary>
        private bool CheckOldSlave(EntityObject entity)
        {
            MEMasterSlaveType type = MEMasterSlaveType.None;
            try
            {

                // The null check sits inside the try, but it returns before any cast, so null
                // simply gives false.
                if (entity == null)
                {
                    return false;
                }
                if (entity is VBPROFILE)
                {
                    type = (MEMasterSlaveType)((VBPROFILE)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is MACHINE)
                {
                    type = (MEMasterSlaveType)((MACHINE)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is POINT)
                {
                    type = (MEMasterSlaveType)((POINT)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is MEAS_LOCATION)
                {
                    type = (MEMasterSlaveType)((MEAS_LOCATION)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is GEAR_ON_POINT)
                {
                    type = (MEMasterSlaveType)((GEAR_ON_POINT)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is FAULT_FREQ)
                {
                    type = (MEMasterSlaveType)((FAULT_FREQ)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is REB_ON_POINT)
                {
                    type = (MEMasterSlaveType)((REB_ON_POINT)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is SCHEDULE_ENTRY)
                {
                    type = (MEMasterSlaveType)((SCHEDULE_ENTRY)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is PARAMSET)
                {
                    type = (MEMasterSlaveType)((PARAMSET)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is COLLECTION_CRITERIA)
                {
                    type = (MEMasterSlaveType)((COLLECTION_CRITERIA)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is COLLECTION_SCHEDULE)
                {
                    type = (MEMasterSlaveType)((COLLECTION_SCHEDULE)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is COLLECTION_INTERVAL)
                {
                    type = (MEMasterSlaveType)((COLLECTION_INTERVAL)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is ALARM_BAND)
                {
                    type = (MEMasterSlaveType)((ALARM_BAND)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is MLOC_SPA_ALRM_RG)
                {
                    type = (MEMasterSlaveType)((MLOC_SPA_ALRM_RG)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is NUM_DATA_ALARM)
                {
                    type = (MEMasterSlaveType)((NUM_DATA_ALARM)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is MLOC_ALARM_ENV)
                {
                    type = (MEMasterSlaveType)((MLOC_ALARM_ENV)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is MODBUS_VB)
                {
                    type = (MEMasterSlaveType)((MODBUS_VB)entity).MASTER_SLAVE_TYPE;
                }
                else if (entity is ONBOARD_COLLECTION_CRITERIA)
                {
                    type = (MEMasterSlaveType)((ONBOARD_COLLECTION_CRITERIA)entity).MASTER_SLAVE_TYPE;
                }
            }
            catch (Exception)
            {
            }

            // None is the only value treated as "not an old slave"; every other enum value counts
            // as one.
            if (type == MEMasterSlaveType.None)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Produces a display name for the report from whichever field identifies the entity's
        /// type: NAME, DESCRIPTION, GMT_EVENT, a numeric code, or a _DALIF helper. The first
        /// matching type test wins. A null entity fails every test and falls through to "unknown".
        /// </summary>
        private string EntityName(EntityObject entity)
        {
            if (entity is VBPROFILE)
            {
                return ((VBPROFILE)entity).NAME;
            }
            else if (entity is MACHINE)
            {
                return ((MACHINE)entity).NAME;
            }
            else if (entity is POINT)
            {
                return ((POINT)entity).NAME;
            }
            else if (entity is MEAS_LOCATION)
            {
                // A measurement location with no NAME borrows the name of its TR_AXIS_DIR_TYPE,
                // when that reference is present. Otherwise the result may be null.
                MEAS_LOCATION ml = (MEAS_LOCATION)entity;
                string name = ml.NAME;
                if (name == null && ml.TR_AXIS_DIR_TYPE != null)
                {
                    name = ml.TR_AXIS_DIR_TYPE.NAME;
                }
                return name;
            }
            else if (entity is SCHEDULE_ENTRY)
            {
                SCHEDULE_ENTRY se = (SCHEDULE_ENTRY)entity;
                // Schedule entries carry no name field of their own here, so the name is built by
                // _DALIF from the entry.
                return _DALIF.NameFromScheduleEntry(se);
            }
            else if (entity is TR_AXIS_DIR_TYPE)
            {
                return ((TR_AXIS_DIR_TYPE)entity).NAME;
            }
            else if (entity is GEAR_ON_POINT)
            {
                return ((GEAR_ON_POINT)entity).DESCRIPTION;
            }
            else if (entity is FAULT_FREQ)
            {
                return ((FAULT_FREQ)entity).DESCRIPTION;
            }
            else if (entity is REB_ON_POINT)
            {
                return _DALIF.NameFrom((REB_ON_POINT)entity);
            }
            else if (entity is REB_ON_POINT_REM)
            {
                return ((REB_ON_POINT_REM)entity).GMT_EVENT;
            }
            else if (entity is PARAMSET)
            {
                return ((PARAMSET)entity).DESCRIPTION;
            }
            else if (entity is COLLECTION_SCHEDULE)
            {
                return ((COLLECTION_SCHEDULE)entity).DESCRIPTION;
            }
            else if (entity is COLLECTION_CRITERIA)
            {
                return ((COLLECTION_CRITERIA)entity).DESCRIPTION;
            }
            else if (entity is ONBOARD_COLLECTION_CRITERIA)
            {
                return ((ONBOARD_COLLECTION_CRITERIA)entity).DESCRIPTION;
            }
            else if (entity is WOHV_CRITERIA)
            {
                return ((WOHV_CRITERIA)entity).DESCRIPTION;
            }
            else if (entity is NUM_DATA_ALARM)
            {
                return _DALIF.NameFrom((NUM_DATA_ALARM)entity);
            }
            else if (entity is MLOC_ALARM_ENV)
            {
                return _DALIF.NameFrom((MLOC_ALARM_ENV)entity);
            }
            else if (entity is ALARM_BAND)
            {
                return _DALIF.NameFrom((ALARM_BAND)entity);
            }
            else if (entity is ALARM_GEN)
            {
                return ((ALARM_GEN)entity).DESCRIPTION;
            }
            else if (entity is MEAS_EVENT)
            {
                return ((MEAS_EVENT)entity).GMT_EVENT;
            }
            else if (entity is NUM_DATA)
            {
                return ((NUM_DATA)entity).GMT_EVENT;
            }
            else if (entity is MLOC_SPA_ALRM_RG)
            {
                return ((MLOC_SPA_ALRM_RG)entity).NAME;
            }
            else if (entity is ROLLING_ELEMENT_BEARING)
            {
                return _DALIF.NameFrom((ROLLING_ELEMENT_BEARING)entity);
            }
            else if (entity is MODBUS_VB)
            {
                return ((MODBUS_VB)entity).DESCRIPTION;
            }
            else if (entity is WOHV_CRITERIA)
            {
                return ((WOHV_CRITERIA)entity).DESCRIPTION;
            }
            else if (entity is REF_UNIT_TYPE)
            {
                return ((REF_UNIT_TYPE)entity).NAME;
            }
            else if (entity is ENG_UNIT_TYPE)
            {
                return ((ENG_UNIT_TYPE)entity).NAME;
            }
            else if (entity is POST_SCALING_TYPE)
            {
                return ((POST_SCALING_TYPE)entity).NAME;
            }
            else if (entity is SENSOR)
            {
                return ((SENSOR)entity).NAME;
            }
            else if (entity is BIAS_VOLTAGE_TYPE)
            {
                return ((BIAS_VOLTAGE_TYPE)entity).NAME;
            }
            else if (entity is ALARM_TYPE)
            {
                return ((ALARM_TYPE)entity).NAME;
            }
            else if (entity is VB)
            {
                return ((VB)entity).DESCRIPTION;
            }
            else if (entity is VB_ONLINE_CAPS)
            {
                // Entities of these types are labelled by a number, such as a serial number, a
                // frequency or a channel index, converted to text with ToString.
                return ((VB_ONLINE_CAPS)entity).VB_SERIAL_NUMBER.ToString();
            }
            else if (entity is DFMAX_IN_VB)
            {
                return ((DFMAX_IN_VB)entity).FMAX_CODE.ToString();
            }
            else if (entity is DMAX_IN_VB)
            {
                return ((DMAX_IN_VB)entity).DMAX_HZ.ToString();
            }
            else if (entity is DMIN_IN_VB)
            {
                return ((DMIN_IN_VB)entity).DMIN_HZ.ToString();
            }
            else if (entity is FFT_SIZE_IN_VB)
            {
                return ((FFT_SIZE_IN_VB)entity).LINES.ToString();
            }
            else if (entity is FFT_SIZE_IN_VB)
            {
                return ((FFT_SIZE_IN_VB)entity).LINES.ToString();
            }
            else if (entity is FMAX_IN_VB)
            {
                return ((FMAX_IN_VB)entity).RATE_IN_HZ.ToString();
            }
            else if (entity is ONLINE_RELAY)
            {
                return ((ONLINE_RELAY)entity).RELAY_NUMBER.ToString();
            }
            else if (entity is ONLINE_TACH)
            {
                return ((ONLINE_TACH)entity).TACH_NUMBER.ToString();
            }
            else if (entity is ONLINE_CHANNEL)
            {
                return ((ONLINE_CHANNEL)entity).CHANNEL_NUMBER.ToString();
            }

            // Any type not listed gets the fixed label "unknown" rather than null.
            return "unknown";
        }
        /// <summary>
        /// Appends a node named after entity's runtime type, with Name taken from masterEntity and
        /// the master's hash key, and returns that new node so callers can nest further output
        /// under it. entity must be non-null even when newEntity is true, because its type supplies
        /// the node name. Only the merged case records the child's own key.
        /// </summary>
        private MyXmlNode Report(MyXmlNode reportNode, EntityObject entity, EntityObject masterEntity, bool newEntity)
        {
            reportNode = reportNode.Add(entity.GetType().Name);
            string name = EntityName(masterEntity);
            reportNode.Add("Name", name);
            reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));

            if (newEntity)
            {
                reportNode.Add("Status", "Add");
            }
            else
            {
                reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
                reportNode.Add("Status", "Merged");
                reportNode.Add("Merge", name);
            }

            return reportNode;
        }
        /// <summary>
        /// Works like Report but marks the pair as "Match". When the child has no hash key, the
        /// Child entry falls back to the master's key so that it is never written as null.
        /// </summary>
        private MyXmlNode ReportMatch(MyXmlNode reportNode, EntityObject entity, EntityObject masterEntity, bool newEntity)
        {
            reportNode = reportNode.Add(entity.GetType().Name);
            string name = EntityName(masterEntity);
            reportNode.Add("Name", name);

            string key = MasterCollectionBuilder.buildHashKey(masterEntity);
            reportNode.Add("Master", key);

            if (newEntity)
            {
                reportNode.Add("Status", "Add");
            }
            else
            {
                // key is reused here. It held the master's key, which was already written to the
                // Master entry above.
                key = MasterCollectionBuilder.buildHashKey(entity);
                if (key == null)
                {
                    key = MasterCollectionBuilder.buildHashKey(masterEntity);
                }
                reportNode.Add("Child", key);
                reportNode.Add("Status", "Match");
                reportNode.Add("Merge", name);
            }

            return reportNode;
        }
        /// <summary>
        /// Records an entity that is being removed. Only the entity itself is used, so the name and
        /// key describe the child, not a master.
        /// </summary>
        private MyXmlNode ReportDelete(MyXmlNode reportNode, EntityObject entity)
        {
            string name = EntityName(entity);
            reportNode = reportNode.Add(entity.GetType().Name);
            reportNode.Add("Name", name);
            reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
            reportNode.Add("Status", "Delete");

            return reportNode;
        }
        /// <summary>
        /// Same shape as ReportDelete, but the status is "redundant". This matches the entries
        /// passed to Free, which are kept instead of deleted.
        /// </summary>
        private MyXmlNode ReportFree(MyXmlNode reportNode, EntityObject entity)
        {
            string name = EntityName(entity);
            reportNode = reportNode.Add(entity.GetType().Name);
            reportNode.Add("Name", name);
            reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
            reportNode.Add("Status", "redundant");

            return reportNode;
        }
        /// <summary>
        /// Same shape again, with status "missing".
        /// </summary>
        private MyXmlNode ReportMissing(MyXmlNode reportNode, EntityObject entity)
        {
            string name = EntityName(entity);
            reportNode = reportNode.Add(entity.GetType().Name);
            reportNode.Add("Name", name);
            reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
            reportNode.Add("Status", "missing");

            return reportNode;
        }
        /// <summary>
        /// Dispatches on runtime type, since the parameter is typed as EntityObject. Each cast
        /// selects the two-argument overload for that concrete type. CompareLists always passes
        /// deleteDefault as true, so unknown types fall back to the generic delete instead of
        /// throwing.
        /// </summary>
        private void Delete(EntityObject entity, bool deleteDefault, MyXmlNode reportNode)
        {
            if (entity is VBPROFILE)
            {
                Delete((VBPROFILE)entity, reportNode);
            }
            else if (entity is MACHINE)
            {
                Delete((MACHINE)entity, reportNode);
            }
            else if (entity is POINT)
            {
                Delete((POINT)entity, reportNode);
            }
            else if (entity is MEAS_LOCATION)
            {
                Delete((MEAS_LOCATION)entity, reportNode);
            }
            else if (entity is SCHEDULE_ENTRY)
            {
                Delete((SCHEDULE_ENTRY)entity, reportNode);
            }
            else if (entity is GEAR_ON_POINT)
            {
                Delete((GEAR_ON_POINT)entity, reportNode);
            }
            else if (entity is FAULT_FREQ)
            {
                Delete((FAULT_FREQ)entity, reportNode);
            }
            else if (entity is REB_ON_POINT)
            {
                Delete((REB_ON_POINT)entity, reportNode);
            }
            else if (entity is REB_ON_POINT_REM)
            {
                Delete((REB_ON_POINT_REM)entity, reportNode);
            }
            else if (entity is PARAMSET)
            {
                Delete((PARAMSET)entity, reportNode);
            }
            else if (entity is COLLECTION_SCHEDULE)
            {
                Delete((COLLECTION_SCHEDULE)entity, reportNode);
            }
            else if (entity is COLLECTION_CRITERIA)
            {
                Delete((COLLECTION_CRITERIA)entity, reportNode);
            }
            else if (entity is ONBOARD_COLLECTION_CRITERIA)
            {
                Delete((ONBOARD_COLLECTION_CRITERIA)entity, reportNode);
            }
            else if (entity is WOHV_CRITERIA)
            {
                Delete((WOHV_CRITERIA)entity, reportNode);
            }
            else if (entity is NUM_DATA_ALARM)
            {
                Delete((NUM_DATA_ALARM)entity, reportNode);
            }
            else if (entity is MLOC_ALARM_ENV)
            {
                Delete((MLOC_ALARM_ENV)entity, reportNode);
            }
            else if (entity is ALARM_BAND)
            {
                Delete((ALARM_BAND)entity, reportNode);
            }
            else if (entity is ALARM_GEN)
            {
                Delete((ALARM_GEN)entity, reportNode);
            }
            else
            {
                // With deleteDefault false, a type outside the chain is refused with an exception
                // instead of being queued without type-specific handling.
                if (deleteDefault)
                {
                    Delete(entity, reportNode);
                }
                else
                {
                    throw new Exception("Please Code Delete for object: " + entity.ToString());
                }
            }
        }
        /// <summary>
        /// Generic deletion only writes a Delete report node and adds the entity to _DeletedItems;
        /// it does not remove the entity from any collection here.
        /// </summary>
        private void Delete(EntityObject entity, MyXmlNode reportNode)
        {
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);
        }
        /// <summary>
        /// Deletes a profile and cascades to every machine linked to it. The machine nodes end up
        /// nested under the profile's report node.
        /// </summary>
        private void Delete(VBPROFILE entity, MyXmlNode reportNode)
        {
            Telveria.Common.Log.LLog.Info(this, "Delete vbProfile.Name = \"" + entity.NAME + "\"");

            // reportNode now points at the profile's own Delete node, so each machine's report is
            // added beneath it.
            reportNode = ReportDelete(reportNode, entity);
            _DeletedItems.Add(entity);

            // The MACHINE relationship is loaded on demand so that the cascade sees every related
            // machine, not just the ones already in memory.
            if (!entity.MACHINE.IsLoaded)
            {
                entity.MACHINE.Load();
            }

            // ToList takes a fixed snapshot, so the loop walks a stable copy even if deleting a
            // machine changes the relationship collection.
            List<MACHINE> list = entity.MACHINE.ToList();
            int i;
            int count = list.Count;
            for (i = 0; i < count; i++)
            {
                // Each machine goes through the same two-argument overload that the dispatcher
                // uses for MACHINE entities.
                Delete(list[i], reportNode);
            }
        }


    }
}
