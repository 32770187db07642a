/*
 * Prepares the application of a master template: it checks the template's format version against
 * the database, purges slave-type items that nothing references, and for each slave ID finds the
 * target folder (VBPROFILE) or machine, picks an Online (VB) unit and hands off to Update.
 * Entities already matched are found through two hashtables chosen by entity type.
 * `_GlobalEntityTable` is not reset here, while `_LocateEntityTable` is rebuilt for every slave.
 * `LocateBase` sets the per-slave shared state (`slaveID`, `_LocateEntityTable`,
 * `_DualChannelHash`, `_CCToUpdateSchedule`, `_vbUnit`) before calling `Initial`. `Initial` calls
 * `Setup` and then `Update`, and `LocateBase` resolves the collected collection criteria
 * afterwards. An error for one slave is recorded in `_FailedSlaveGuid` and the loop moves on to
 * the next slave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;

using Telveria.Ascent.DAL;
using Telveria.Common.INI;
using Telveria.Common.Log;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        #region Private Fns

        /// <summary>
        /// Returns true when `eo` is the schedule entry's measurement location or one of its
        /// ancestors: point, machine, VBPROFILE or site. Each reference is loaded on demand first.
        /// The comparison uses `==` on the objects, so `eo` must be the same tracked instance
        /// reached through these navigations.
        /// </summary>
        private bool IsThisSEInSideEntity(SCHEDULE_ENTRY se, EntityObject eo)
        {
            #region Param Validation
            if (eo == null || se == null)
                return false;
            #endregion

            #region Load
            // The loads run in this order because each line dereferences the navigation that the
            // line before it loaded.
            if (!se.MEAS_LOCATIONReference.IsLoaded) se.MEAS_LOCATIONReference.Load();
            if (!se.MEAS_LOCATION.POINTReference.IsLoaded) se.MEAS_LOCATION.POINTReference.Load();
            if (!se.MEAS_LOCATION.POINT.MACHINEReference.IsLoaded) se.MEAS_LOCATION.POINT.MACHINEReference.Load();
            if (!se.MEAS_LOCATION.POINT.MACHINE.VBPROFILEReference.IsLoaded) se.MEAS_LOCATION.POINT.MACHINE.VBPROFILEReference.Load();
            if (!se.MEAS_LOCATION.POINT.MACHINE.VBPROFILE.SITEReference.IsLoaded) se.MEAS_LOCATION.POINT.MACHINE.VBPROFILE.SITEReference.Load();
            #endregion

            #region Validation
            if (eo == se.MEAS_LOCATION || eo == se.MEAS_LOCATION.POINT || eo == se.MEAS_LOCATION.POINT.MACHINE || eo == se.MEAS_LOCATION.POINT.MACHINE.VBPROFILE || eo == se.MEAS_LOCATION.POINT.MACHINE.VBPROFILE.SITE)
                return true;
            #endregion

            return false;
        }

        /// <summary>
        /// Chooses the lookup table by runtime type. The listed types go to the global table, which
        /// these methods never reset. Every other type goes to the local table, which `LocateBase`
        /// replaces per slave. For example, a `SENSOR` is looked up globally, while a `MACHINE` is
        /// looked up only within the current slave.
        /// </summary>
        private Hashtable GetTable(EntityObject entity)
        {
            #region Validation
            if (entity is MODBUS_VB ||
                entity is SENSOR ||
                entity is BIAS_VOLTAGE_TYPE ||
                entity is TR_AXIS_DIR_TYPE ||
                entity is REF_UNIT_TYPE ||
                entity is ENG_UNIT_TYPE ||
                entity is POST_SCALING_TYPE ||
                entity is MASTER_ENTITY_IMAGES ||
                entity is PARAMSET ||
                entity is ROLLING_ELEMENT_BEARING)
                return _GlobalEntityTable;// global 
            else return _LocateEntityTable; // Localised
            #endregion
        }

        #region Locate

        /// <summary>
        /// Returns the entity recorded under the key from `MasterCollectionBuilder.buildHashKey`,
        /// or null when the input is null or no entry exists for that key.
        /// </summary>
        private EntityObject HashLocate(EntityObject entity)
        {
            if (entity != null)
            {
                string Key = MasterCollectionBuilder.buildHashKey(entity);
                Hashtable hashtable = GetTable(entity);
                if (hashtable.Contains(Key))
                    return (EntityObject)hashtable[Key];
            }
            return null;
        }

        /// <summary>
        /// Records `returnEntity` under the key built from `entity`. `Hashtable.Add` throws
        /// `ArgumentException` if that key is already in the chosen table.
        /// </summary>
        private void HashLocateAdd(EntityObject entity, EntityObject returnEntity)
        {
            string Key = MasterCollectionBuilder.buildHashKey(entity);
            Hashtable hashtable = GetTable(entity);
            hashtable.Add(Key, returnEntity);
        }

        #endregion

        #region Helper

        /// <summary>
        /// Compares the template's format version with `DBVERSION` from the first `DATABASE_INFO`
        /// row. The template version comes from `_Collection` if set, otherwise from
        /// `_vbCollection`. If neither is set, `num` stays -1 and no check is made. A different
        /// version is accepted only if it appears in `_SupportedDBVersions`; otherwise an exception
        /// explains the mismatch.
        /// </summary>
        private void CheckVersion()
        {
            LLog.Trace(this, "FN Call: CheckVersion()");
            // All rows are read, but only the first row's `DBVERSION` is used.
            List<DATABASE_INFO> list = _DALIF.DAL.DATABASE_INFO.Select((DATABASE_INFO x) => x).ToList<DATABASE_INFO>();
            int num = -1;
            if (_Collection != null)
            {
                num = _Collection.DatabaseVersion;
                LLog.Info(this, "TemplateVersion=" + num + " DatabaseVersion=" + list[0].DBVERSION);
            }
            else if (_vbCollection != null)
            {
                num = _vbCollection.DatabaseVersion;
                LLog.Info(this, "vbTemplateVersion=" + num + " DatabaseVersion=" + list[0].DBVERSION);
            }
            else
                LLog.Info(this, "Copy DatabaseVersion=" + list[0].DBVERSION);

            // Equal versions need no further check. Example: template 5, database 7, supported
            // {4,5}: the loop stops at i=1 and logs. With supported {4}, i ends at 1 == Length and
            // the exception is thrown.
            if (num != -1 && num != list[0].DBVERSION)
            {
                int Length = _SupportedDBVersions.Length;
                int i = 0;
                while (i < Length)
                {
                    if (num == _SupportedDBVersions[i])
                    {
                        LLog.Info(this, "Old Template Version but Supported");
                        break;
                    }
                    else i++;
                }

                // `i` reaches `Length` only when the loop ends without finding a match.
                if (i == Length)
                    throw new Exception("Cannot apply template, current Ascent version" +
                        "\r\ndoes not support this template format." +
                        "\r\n\r\nAscent Format: " + list[0].DBVERSION +
                        "\r\nTemplate Format: " + num +
                        "\r\n\r\nPlease upgrade your template database and re-export the template file");
            }
        }

        /*
         * MASTER_SLAVE_TYPE = 2 means we add it to the delete pool
         */
        public void CleanUp()
        {
            // Gathers four kinds of slave-type item and calls `Delete` with the shared report node
            // for each one that no schedule entry uses. After all four queries, `_DeletedItems` is
            // passed to `_DALIF.Delete` in a single call.
            LLog.Trace(this, "FN Call: CleanUp()");

            int SCHEDULE_ENTRY_ID;

            int index;
            int Length;

            MyXmlNode reportNode = new MyXmlNode("CleanUp");

            // A fresh list per call keeps items from an earlier run from being passed again.
            _DeletedItems = new List<EntityObject>();

            #region Find Unreferenced Objects
            // All four queries filter on this `MASTER_SLAVE_TYPE` value.
            int MasterType = 2;
            List<PARAMSET> __paramset = _DALIF.DAL.PARAMSET.Where(x => x.MASTER_SLAVE_TYPE == MasterType).ToList();

            #region Param Set
            Length = __paramset.Count;
            if (Length > 0)
                LLog.Info(this, "Located " + Length + " PARAMSET to delete");

            // A `PARAMSET` is a candidate only if its `SCHEDULE_ENTRY` count is 0. Since that can
            // just mean the collection is not loaded yet, it is loaded and counted again before
            // deleting. An item already showing entries is kept without loading.
            for (index = 0; index < Length; index++)
                if (__paramset[index].SCHEDULE_ENTRY.Count == 0)
                {
                    if (!__paramset[index].SCHEDULE_ENTRY.IsLoaded)
                        __paramset[index].SCHEDULE_ENTRY.Load();

                    if (__paramset[index].SCHEDULE_ENTRY.Count == 0)
                        Delete(__paramset[index], reportNode);
                }
            #endregion

            #region Collection Criteria
            List<COLLECTION_CRITERIA> __collectionc = _DALIF.DAL.COLLECTION_CRITERIA.Where(x => x.MASTER_SLAVE_TYPE == MasterType).ToList();

            Length = __collectionc.Count;
            if (Length > 0)
                LLog.Info(this, "Located " + Length + " COLLECTION_CRITERIA to delete");

            for (index = 0; index < Length; index++)
            {
                // The variable named `SCHEDULE_ENTRY_ID` holds the criterion's `CC_ID` and is
                // captured by the count query below. Example: a criterion with `CC_ID` 12 and no
                // schedule entry whose `CC_ID` is 12 gives num 0 and is deleted.
                SCHEDULE_ENTRY_ID = __collectionc[index].CC_ID;
                var num = _DALIF.DAL.SCHEDULE_ENTRY.Where(y => y.CC_ID == SCHEDULE_ENTRY_ID).Count();
                if (num == 0)
                    Delete(__collectionc[index], reportNode);
            }
            #endregion

            #region Onboard Collection Criteria

            List<ONBOARD_COLLECTION_CRITERIA> __onboardCollectionc = _DALIF.DAL.ONBOARD_COLLECTION_CRITERIA.Where(x => x.MASTER_SLAVE_TYPE == MasterType).ToList();

            Length = __onboardCollectionc.Count;
            if (Length > 0)
                LLog.Info(this, "Located " + Length + " ONBOARD_COLLECTION_CRITERIA to delete");

            for (index = 0; index < Length; index++)
            {
                SCHEDULE_ENTRY_ID = __onboardCollectionc[index].ONBOARD_CC_ID;
                // Matches through the `ONBOARD_COLLECTION_CRITERIA` navigation of each schedule
                // entry rather than through a key column. This is one database count per
                // criterion.
                var num = _DALIF.DAL.SCHEDULE_ENTRY.Where(y => y.ONBOARD_COLLECTION_CRITERIA.ONBOARD_CC_ID == SCHEDULE_ENTRY_ID).Count();
                if (num == 0)
                    Delete((EntityObject)__onboardCollectionc[index], reportNode);
            }
            #endregion

            #region ModBus VB
            List<MODBUS_VB> __modbusVB = _DALIF.DAL.MODBUS_VB.Where(x => x.MASTER_SLAVE_TYPE == MasterType).ToList();

            Length = __modbusVB.Count;
            if (Length > 0)
                LLog.Info(this, "Located " + Length + " MODBUS_VB to delete");

            for (index = 0; index < Length; index++)
            {
                SCHEDULE_ENTRY_ID = __modbusVB[index].MODBUS_VB_ID;
                // Same pattern as above, matching schedule entries on `MODBUS_VB_ID`.
                var num = _DALIF.DAL.SCHEDULE_ENTRY.Where(y => y.MODBUS_VB_ID == SCHEDULE_ENTRY_ID).Count();
                if (num == 0)
                    Delete((EntityObject)__modbusVB[index], reportNode);
            }
            #endregion

            // The deletion runs only after every category has been examined, so all collected
            // items are deleted together.
            _DALIF.Delete(_DeletedItems);
            #endregion

        }

        #endregion

        #region Locate

        /// <summary>
        /// For each slave ID, tries to find a target folder first and then a machine, applies the
        /// template through `Initial`, and fills in the schedule entries of the collected
        /// collection criteria. Any exception is turned into an `MEFailedSlaveDetails` entry, and
        /// the loop continues with the next slave.
        /// </summary>
        private void LocateBase(string[] slaveGUID)
        {
            #region Param Validation
            if (slaveGUID != null)
                LLog.Trace(this, "FN Call: LocateBase( string[" + slaveGUID.Length + "] )");
            else LLog.Trace(this, "FN Call: LocateBase( string[<null>] )");
            #endregion

            #region Variables
            // `__vb` is true only when no Online was set before the call. In that case `_vbUnit`
            // is cleared for every slave so each one picks its own Online. A preset unit is used
            // for all slaves.
            bool __vb = false; // whether locate on machine or folder (VB) level

            int index;
            int Length = slaveGUID.Length;
            #endregion

            #region Locate VB
            if (_vbUnit == null)
                __vb = true;
            #endregion

            for (index = 0; index < Length; index++)
            {
                slaveID = slaveGUID[index];
                string __templateName = "";
                // The per-slave tables are replaced here; the global entity table keeps its
                // entries across slaves.
                _LocateEntityTable = new Hashtable();
                _DualChannelHash = new Hashtable();
                _CCToUpdateSchedule = new List<CCMap>();

                try
                {
                    if (__vb)
                        _vbUnit = null;

                    #region Locate Master Folder Template
                    Boolean Success = false;
                    // `Success` is always false at this point, so the folder search always runs
                    // first.
                    if (!Success)
                    {
                        #region Locate VB
                        // Target folders are VBPROFILE rows whose `MASTER_ID` equals the slave ID.
                        // Only the first match is applied, and the template must contain a folder.
                        List<VBPROFILE> FolderMaster = _DALIF.DAL.VBPROFILE.Where(x => x.MASTER_ID == slaveID).ToList<VBPROFILE>();
                        
                        if (FolderMaster.Count > 0)
                        {
                            if (_Collection.Folder.Count() == 0)
                            {
                                throw new Exception("This is a Machine Master Template not a Folder Master Template");
                            }
                            
                            __templateName = FolderMaster[0].NAME;
                            Initial(FolderMaster[0], _Collection.Folder[0]);
                            Success = true;
                        }
                        #endregion
                    }
                    #endregion

                    #region Locate Master Machine Template
                    if (!Success)
                    {
                        #region Locate Machine
                        // Machines are ordered by `SEQ_NO`, and only the one with the lowest
                        // sequence number is applied.
                        List<MACHINE> machineMaster = _DALIF.DAL.MACHINE.Where(x => x.MASTER_ID == slaveID).OrderBy(x => x.SEQ_NO).ToList();
                        
                        if (machineMaster.Count > 0)
                        {
                            #region Sanity Check
                            // A template that has any folder is rejected for a machine target, and
                            // one with no machine cannot be applied either.
                            if (_Collection.Folder.Count() > 0)
                            {
                                throw new Exception("This is a Folder Master Template not a Machine Master Template");
                            }

                            if (_Collection.Machine.Count() == 0)
                            {
                                throw new Exception("Missing Machine Master Template");
                            }
                            #endregion

                            __templateName = machineMaster[0].NAME;

                            Initial(machineMaster[0], _Collection.Machine[0]);
                            Success = true;
                        }
                        #endregion
                    }
                    #endregion

                    // This runs only after `Initial` has returned. Each `CCMap` entity gets the
                    // result of `Locate` on its master's `SCHEDULE_ENTRY`, reported under
                    // `CollectionCriteria`.
                    if (Success)
                    {
                        // populate fields for CC
                        for (int i = 0, c = _CCToUpdateSchedule.Count; i < c; i++)
                        {
                            _CCToUpdateSchedule[i].Entity.SCHEDULE_ENTRY = Locate(
                                _CCToUpdateSchedule[i].MasterEntity.SCHEDULE_ENTRY,
                                _XMLReport["CollectionCriteria"]);

                        }
                    }
                    else
                    {
                        throw new Exception("Failed to locate Template");
                    }
                }
                catch (Exception Exc)
                {
                    // Every failure in this slave's try block is recorded with code
                    // `InvalidChild`, the message and the stack trace. `__templateName` is still
                    // empty if the failure came before a target was found.
                    MEFailedSlaveDetails details2 = new MEFailedSlaveDetails();

                    details2.SlaveID = slaveID;
                    details2.SlaveName = __templateName;

                    details2.Error = new MEErrorInformation();
                    details2.Error.Code = MEErrorType.InvalidChild;
                    details2.Error.User = Exc.Message;
                    details2.Error.DetailInfo = Exc.StackTrace;

                    _FailedSlaveGuid.Add(details2);
                }
                // The one-second pause follows every slave, whether it succeeded or failed.
                System.Threading.Thread.Sleep(1000); // let it rest a moment
            }
        }

        /// <summary>
        /// Sets the folder as `_MasterTopEntity` and chooses an Online if none is set. Then it
        /// calls `Setup`, writes the report fields and starts `Update` with a null parent and the
        /// folder pair.
        /// </summary>
        private void Initial(VBPROFILE entity, VBPROFILE masterEntity)
        {
            #region Param Validation
            LLog.AddGap();
            LLog.Trace(this, "FN Call: Initial( VBPROFILE.Name=\"" + entity.NAME + "\", VBPROFILE.Name=\"" + masterEntity.NAME + "\" )");
            LLog.Info(this, "Applying template to VBPROFILE.Name=\"" + entity.NAME + "\"");
            #endregion

            #region Load
            _MasterTopEntity = entity;
            #endregion

            #region Locate VB
            if (_vbUnit == null)
            {
                if (!entity.MACHINE.IsLoaded)
                    entity.MACHINE.Load();
                var machines = entity.MACHINE.ToList();
                var validMachines = new List<VB>();
                int i;
                int z = machines.Count;
                for (i = 0; i < z; i++)
                {
                    //no longer just checking to see if Machine has an online associated
                    //we must be sure that the machines onlines are assigned to measurement locations
                    validMachines.AddRange(LocateValidOnlines(machines[i]));
                }
                // Valid Onlines from every machine in the folder are pooled. Exactly one is used
                // directly. With none, the VB with serial 20000 is tried. With two or more, for
                // example one per machine on two machines, `_vbUnit` stays null and the serials
                // are reported as SN1, SN2.
                if (validMachines.Count == 1)
                {
                    _XMLReport["Msg"].Value = "Detected 1 Online";
                    _vbUnit = validMachines[0];
                }
                else if (validMachines.Count == 0)
                {
                    _XMLReport["Msg"].Value = "Detected zero matching Onlines";
                    // `FirstOrDefault` takes the first VB with this serial even if several exist,
                    // unlike the machine variant, which requires exactly one.
                    _vbUnit = _DALIF.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == 20000).FirstOrDefault();
                    if (_vbUnit != null)
                        _XMLReport["Msg"].Value = "defaulting to default Online : 20000";
                    else
                        _XMLReport["Msg"].Value = "Failed to locate default Online : 20000"; ;
                }
                else
                {
                    _XMLReport["Msg"].Value = "Detected Multiple Onlines";
                    z = validMachines.Count;
                    for (i = 0; i < z; i++)
                        _XMLReport["SN" + (i + 1)].Value = validMachines[i].VB_SERIAL_NUMBER.ToString();
                }
            }
            #endregion

            // `Setup` runs after the Online is chosen, and the report then shows either its serial
            // or "None Determined".
            Setup();

            #region Report
            _XMLReport["TemplateType"].Value = "Folder";
            _XMLReport["Options"].Value = _Options.ToString();
            if (_vbUnit == null)
                _XMLReport["Online"].Value = "None Determined";
            else _XMLReport["Online"].Value = _vbUnit.VB_SERIAL_NUMBER.ToString();
            #endregion

            Update(null, entity, masterEntity, _XMLReport["Database"], true);
        }

        /// <summary>
        /// Same as the folder variant, except the valid Onlines come from this machine alone.
        /// </summary>
        private void Initial(MACHINE entity, MACHINE masterEntity)
        {
            #region Param Validation
            LLog.AddGap();
            LLog.Trace(this, "FN Call: Initial( MACHINE.Name=\"" + entity.NAME + "\", MACHINE.Name=\"" + masterEntity.NAME + "\" )");
            LLog.Info(this, "Applying template to MACHINE.Name=\"" + entity.NAME + "\"");
            #endregion

            #region Load
            _MasterTopEntity = entity;
            #endregion

            #region Locate VB
            if (_vbUnit == null)
            {
                var validOnlines = LocateValidOnlines(entity);

                if (validOnlines.Count == 1)
                {
                    _XMLReport["Msg"].Value = "Detected 1 Online";
                    _vbUnit = validOnlines[0];
                }
                else if (validOnlines.Count == 0)
                {
                    var defaultOnline = _DALIF.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == 20000);
                    // The default Online is used only when exactly one VB has serial 20000.
                    // `Count()` and `ToList()` each run the query.
                    if (defaultOnline.Count() == 1)
                    {
                        _XMLReport["Msg"].Value = "defaulting to default Online : 20000";
                        _vbUnit = defaultOnline.ToList()[0];
                    }
                    else
                        _XMLReport["Msg"].Value = "Failed to locate default Online : 20000";
                }
                else
                {
                    _XMLReport["Msg"].Value = "Detected Multiple Onlines";
                    for (int i = 0, z = validOnlines.Count; i < z; i++)
                        _XMLReport["SN" + (i + 1)].Value = validOnlines[i].VB_SERIAL_NUMBER.ToString();
                }
            }
            #endregion

            // As in the folder variant, `Setup` follows the Online choice and precedes the report
            // and the call to `Update`.
            Setup();

            #region Report
            _XMLReport["TemplateType"].Value = "Machine";
            _XMLReport["Options"].Value = _Options.ToString();
            if (_vbUnit == null)
                _XMLReport["Online"].Value = "None Determined";
            else _XMLReport["Online"].Value = _vbUnit.VB_SERIAL_NUMBER.ToString();
            #endregion

            Update(null, entity, masterEntity, _XMLReport["Database"], true);
        }
        #endregion

        #region List Handling
        /// <summary>
        /// Forwards to the overload that takes options, passing the updater's current `_Options`.
        /// </summary>
        private void CompareLists<T>(EntityObject parent, List<T> list, List<T> masterList, MyXmlNode reportNode)where T: EntityObject
        {
            CompareLists<T>(parent, list, masterList, reportNode, _Options);
        }
        #endregion

        #endregion
    }
}
