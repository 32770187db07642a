/*
 * Walks a template tree, or an online serial-number record, out of the database and gathers the
 * entities it reaches into an MEMasterCollectionList that the properties serialize for transfer.
 * Each constructor reads the database version, finds the root and passes it to the overloaded
 * Build methods, which load relations on demand and recurse. Reached entities whose MASTER_ID
 * differs from the root's get the Slave type, a new GUID when they had none, and a place in
 * UpdatedItems for the caller to save. One hashtable keyed by entity set and key values stops
 * shared entities being gathered or walked twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using Telveria.Ascent.DAL;
using Telveria.MasterEntity;
using Telveria.Common.Log;
using System.Data.Objects.DataClasses;
using EMasterSlaveType = Telveria.MasterEntity.MEMasterSlaveType;

namespace Telveria.MasterEntity
{
    /// <summary>
    /// All the work happens inside the constructor, so a builder is fully filled once it exists and
    /// is used for one root only; the properties just package what was gathered, and a new root
    /// needs a new builder.
    /// </summary>
    public class MasterCollectionBuilder
    {
        /// <summary>
        /// Written into the ServiceVersion field of every object the three output properties
        /// return.
        /// </summary>
        public const string MasterCollectionServiceVersion = "1.0.0";

        // MASTER_SLAVE_TYPE given to the copies made from a template (MasterCollectionUpdater)
        public enum InstanceType
        {
            MASTER = 1
        }

        /// <summary>
        /// Data access wrapper used for every query in the walk; it is also handed to
        /// MasterCollectionUpdater when a PARAMSET must be copied.
        /// </summary>
        private AscentDALIF _DALIF;
        /// <summary>
        /// Visited set for the walk: maps the string from buildHashKey to the entity seen under
        /// that key, or, for a PARAMSET that was copied, to its copy (see addHash).
        /// </summary>
        private Hashtable _EntityCheckTable;
        /// <summary>
        /// The result being filled by the walk; the constructors set MasterID (and MasterName for
        /// the online case) before any Build call, because the marking checks compare against
        /// MasterID.
        /// </summary>
        private MEMasterCollectionList _Collection;
        /// <summary>
        /// Entities whose MASTER_SLAVE_TYPE or MASTER_ID were changed during the walk, plus any new
        /// PARAMSET copies. The walk does not save them; it only lists them here.
        /// </summary>
        private List<EntityObject> _UpdatedItems;
        /// <summary>
        /// Set in Build(MACHINE) to each point in turn just before that point is built, so after
        /// the walk it holds the last point of the last machine visited.
        /// </summary>
        private POINT _LastPoint;

        /// <summary>
        /// Creator for Online-SN Collection
        /// </summary>
        /// <param name="DALIF"></param>
        /// <param name="onlineSN"></param>
        public MasterCollectionBuilder(AscentDALIF DALIF, int onlineSN)
        {
            // Serial-number constructor: the collection is rooted at the VB row with this serial
            // number instead of at a template.
            LLog.Info(this, "Online Template : SN=\"" + onlineSN + "\"");

            _DALIF = DALIF;
            _EntityCheckTable = new Hashtable();
            _UpdatedItems = new List<EntityObject>();
            _Collection = new MEMasterCollectionList();
            // The serial number is stored as text here and parsed back with Convert.ToInt32 by
            // OnlineCollectionList, so that property only works for builders made through this
            // constructor or with a numeric ID.
            _Collection.MasterID = onlineSN.ToString();
            _Collection.MasterName = onlineSN.ToString();

            // Both steps run now and any exception they throw (missing version row, no VB with
            // this serial number) comes out of the constructor.
            BuildVersion();
            LocateOnlineSN(onlineSN);
        }

        /// <summary>
        /// Creator for Template Collection
        /// </summary>
        /// <param name="DALIF"></param>
        /// <param name="masterID"></param>
        public MasterCollectionBuilder(AscentDALIF DALIF, string masterID)
        {
            // Template constructor: masterID is matched against the MASTER_ID column of VBPROFILE
            // first and MACHINE second.
            LLog.Info(this, "Master Template : masterID=\"" + masterID + "\"");

            _DALIF = DALIF;
            _EntityCheckTable = new Hashtable();
            _UpdatedItems = new List<EntityObject>();
            _Collection = new MEMasterCollectionList();
            // MasterName stays unset here and is filled by LocateBase from the row that matches.
            _Collection.MasterID = masterID;

            BuildVersion();
            // Must run after MasterID is set, because LocateBase queries by it and every Build
            // call compares entity MASTER_ID values against it.
            LocateBase();
        }

        public MEMasterCollection Collection
        {
            get
            {
                // Builds a fresh wrapper on each read: the header fields are copied from the
                // gathered list and the whole list is serialized into binData.
                MEMasterCollection result = new MEMasterCollection();
                result.ServiceVersion = MasterCollectionServiceVersion;
                result.DatabaseVersion = _Collection.DatabaseVersion;
                result.MasterID = _Collection.MasterID;
                result.MasterName = _Collection.MasterName;
                // Serialization happens on every get, so reading the property twice does the work
                // twice; read it once and keep the result when the payload is large.
                result.binData = MasterEntityUtil.Serialize(_Collection);

                return result;
            }
        }

        public MEOnlineCollection OnlineCollectionList
        {
            get
            {
                // Packs only the vb and vbCaps lists into an MEOnlineCollectionList, serializes it
                // and returns it inside an MEOnlineCollection whose header repeats the list's
                // version and serial number.
                MEOnlineCollectionList collectionList = new MEOnlineCollectionList();
                collectionList.ServiceVersion = MasterCollectionServiceVersion;
                collectionList.DatabaseVersion = _Collection.DatabaseVersion;
                // Parses MasterID back to a number; for a template builder with a non-numeric
                // MasterID, Convert.ToInt32 throws a FormatException here.
                collectionList.OnlineSN = Convert.ToInt32(_Collection.MasterID);
                // For a template builder nothing in the walk fills vb or vbCaps, so these ranges
                // are empty there; Build(VB) and Build(VB_ONLINE_CAPS) are their only sources.
                collectionList.vb.AddRange(_Collection.vb);
                collectionList.vbCaps.AddRange(_Collection.vbCaps);

                MEOnlineCollection result = new MEOnlineCollection();
                result.ServiceVersion = collectionList.ServiceVersion;
                result.DatabaseVersion = collectionList.DatabaseVersion;
                result.OnlineSN = collectionList.OnlineSN;
                result.binData = MasterEntityUtil.Serialize(collectionList);

                return result;
            }
        }

        public MEOnlineCollection getOnlineDefault
        {
            get
            {
                // Same packing as OnlineCollectionList but with a fixed serial number, a fixed
                // description and a null Address instead of the builder's own ID, so it works for
                // either constructor.
                MEOnlineCollectionList collectionList = new MEOnlineCollectionList();
                collectionList.ServiceVersion = MasterCollectionServiceVersion;
                collectionList.DatabaseVersion = _Collection.DatabaseVersion;
                // A fixed serial number written into both the list and the returned wrapper,
                // independent of MasterID.
                collectionList.OnlineSN = 20000;
                collectionList.Description = "Default vbOnline";
                collectionList.Address = null;

                collectionList.vb.AddRange(_Collection.vb);
                collectionList.vbCaps.AddRange(_Collection.vbCaps);

                MEOnlineCollection result = new MEOnlineCollection();
                result.ServiceVersion = collectionList.ServiceVersion;
                result.DatabaseVersion = collectionList.DatabaseVersion;
                result.OnlineSN = collectionList.OnlineSN;
                result.binData = MasterEntityUtil.Serialize(collectionList);

                return result;
            }
        }

        public List<EntityObject> UpdatedItems
        {
            get
            {
                // Returns the builder's own list, not a copy, so changes the caller makes to it
                // are seen by this builder.
                return _UpdatedItems;
            }
        }
        #region Internal Fuctions

        /// <summary>
        /// Turns an entity's EntityKey into a lookup string: the entity set name, then a bar and
        /// the text of each key value in order. For example, an entity in set SENSOR with key
        /// values 3 and 7 gives "SENSOR|3|7"; a key with no values gives "SENSOR|".
        /// </summary>
        public static string buildHashKey(EntityObject entity)
        {
            if (entity != null && entity.EntityKey != null)
            {
                StringBuilder tmp = new StringBuilder();
                System.Data.EntityKeyMember[] keys = entity.EntityKey.EntityKeyValues;

                tmp.Append(entity.EntityKey.EntitySetName);
                if (keys != null)
                {
                    for (int i = 0; i < keys.Length; i++)
                    {
                        tmp.Append("|");
                        // Each key member's Value is turned into text with ToString, so two key
                        // values that print the same give the same lookup string.
                        tmp.Append(keys[i].Value.ToString());
                    }
                }
                else
                {
                    tmp.Append("|");
                }
                return tmp.ToString();
            }
            else
            {
                // An entity that is null or has no EntityKey gets no lookup string.
                return null;
            }
        }

        /// <summary>
        /// Marks an entity as visited: returns true and records it the first time its key is seen,
        /// false on every later call with an entity of the same key. Most Build overloads return
        /// early on false so a shared entity is gathered and walked once.
        /// </summary>
        private bool checkHash(EntityObject entity)
        {
            string key = buildHashKey(entity);
            bool exist = _EntityCheckTable.Contains(key);
            if (!exist)
            {
                // The entity itself is stored as the value, so getEntityHash can later hand back
                // the first instance seen under this key.
                _EntityCheckTable.Add(key, entity);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Like checkHash, but records newEntity under the key of entity. The PARAMSET branch uses
        /// it to map an original's key to its copy, so later schedule entries that point at the
        /// same original reuse that one copy.
        /// </summary>
        private bool addHash(EntityObject entity, EntityObject newEntity)
        {
            string key = buildHashKey(entity);
            bool exist = _EntityCheckTable.Contains(key);
            if (!exist)
            {
                _EntityCheckTable.Add(key, newEntity);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns whatever was stored under the entity's key by checkHash or addHash, or null when
        /// the key is unseen.
        /// </summary>
        private EntityObject getEntityHash(EntityObject entity)
        {
            string key = buildHashKey(entity);
            if (_EntityCheckTable.Contains(key))
            {
                return (EntityObject)_EntityCheckTable[key];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Load Database Version
        /// </summary>
        private void BuildVersion()
        {
            LLog.Trace(this, "FN Call: BuildVersion()");

            // Loads every DATABASE_INFO row and takes the DBVERSION of the first one.
            var DbVersion = (from x in _DALIF.DAL.DATABASE_INFO select x).ToList();

            // Indexing row 0 assumes the table has at least one row; with an empty table this line
            // throws ArgumentOutOfRangeException from the constructor.
            _Collection.DatabaseVersion = DbVersion[0].DBVERSION;

            LLog.Debug(this, "Build Version = " + _Collection.DatabaseVersion);
        }


        /// <summary>
        /// Locate Template Entity
        /// </summary>
        private void LocateBase()
        {
            try
            {
                // A folder whose MASTER_ID equals the requested ID wins over a machine with the
                // same ID; when several rows match, only the first one in the query's order is
                // used.
                var byFolder = (from x in _DALIF.DAL.VBPROFILE where (x.MASTER_ID == _Collection.MasterID) select x).ToList();
                if (byFolder.Count > 0)
                {
                    LLog.Info(this, "Folder Template : Name=\"" + byFolder[0].NAME + "\"");
                    _Collection.MasterName = byFolder[0].MASTER_NAME;
                    // The walk from a folder also reaches all its machines, so a folder root fills
                    // both the Folder and Machine lists of the collection.
                    Build(byFolder[0]);
                    return;
                }

                // Only consulted when no folder matched; a machine root leaves the Folder list
                // empty, which Build(COLLECTION_CRITERIA) relies on to tell the two cases apart.
                var byMachine = (from x in _DALIF.DAL.MACHINE where (x.MASTER_ID == _Collection.MasterID) select x).ToList();
                if (byMachine.Count > 0)
                {
                    LLog.Info(this, "Machine Template : Name=\"" + byMachine[0].NAME + "\"");
                    _Collection.MasterName = byMachine[0].MASTER_NAME;
                    Build(byMachine[0]);
                    return;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only when neither table has a row with this MASTER_ID.
            throw new Exception("Failed to locate Template");
        }

        /// <summary>
        /// Locate OnlineSN Collection
        /// </summary>
        /// <param name="onlineSN"></param>
        private void LocateOnlineSN(int onlineSN)
        {
            // Finds VB rows by serial number; the first match becomes the root, and with none the
            // method throws.
            var dbList = (from x in _DALIF.DAL.VB where (x.VB_SERIAL_NUMBER == onlineSN) select x).ToList();

            if (dbList.Count > 0)
            {
                LLog.Info(this, "Online Template : Name=\"" + dbList[0].VB_SERIAL_NUMBER + "\"");
                Build(dbList[0]);
                return;
            }

            throw new Exception("Failed to locate OnlineSN");
        }

        #endregion

        #region Build_Folder


        /// <summary>
        /// Build entire folder tree
        /// </summary>
        /// <param name="entity"></param>
        private void Build(VBPROFILE entity)
        {
            LLog.Trace(this, "FN Call: Build(VBPROFILE.Name=\"" + entity.NAME + "\")");

            // The root folder is added first, so Folder[0] is always the root for a folder
            // template; Build(COLLECTION_CRITERIA) compares against that entry.
            _Collection.Folder.Add(entity);
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                // Runs only when MASTER_ID differs from the requested ID. The root passes the
                // LocateBase query with an equal MASTER_ID and stays as it is; a child with
                // MASTER_ID null or some other value is switched to the Slave type and listed as
                // changed.
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    // A child with no MASTER_ID gets a fresh GUID string; a child that already has
                    // a different non-null ID keeps it and only its type changes.
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // Master Entity Images
            if ((bool)!entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
                entity.MASTER_ENTITY_IMAGESReference.Load();
            // Both image references are passed on even when they are null;
            // Build(MASTER_ENTITY_IMAGES) skips nulls itself.
            Build(entity.MASTER_ENTITY_IMAGES);

            if ((bool)!entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
                entity.MASTER_ENTITY_IMAGES1Reference.Load();
            Build(entity.MASTER_ENTITY_IMAGES1);


            if ((bool)!entity.MACHINE.IsLoaded)
                entity.MACHINE.Load();

            // Machines are walked in SEQ_NO order and then renumbered from zero. For example,
            // stored numbers 5, 10 and 12 become 0, 1 and 2; the new numbers are only set on the
            // entities, not saved here.
            List<MACHINE> list = entity.MACHINE.OrderBy(x => x.SEQ_NO).ToList();
            for (int i = 0, limit = list.Count; i < limit;i++ )
            {
                // The renumbering changes SEQ_NO without adding the machine to UpdatedItems; it is
                // listed there only through the MASTER_ID check in Build(MACHINE).
                list[i].SEQ_NO = i;

                Build(list[i]);
            }
        }

        private void Build(MACHINE entity)
        {
            LLog.Trace(this, "FN Call: Build(MACHINE.Name=\"" + entity.NAME + "\")");

            // Every machine reached is appended to the Machine list; a machine root is therefore
            // Machine[0], the entry Build(COLLECTION_CRITERIA) compares against when the Folder
            // list is empty.
            _Collection.Machine.Add(entity);
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // Master Entity Images
            if ((bool)!entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
                entity.MASTER_ENTITY_IMAGESReference.Load();
            Build(entity.MASTER_ENTITY_IMAGES);

            if ((bool)!entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
                entity.MASTER_ENTITY_IMAGES1Reference.Load();
            Build(entity.MASTER_ENTITY_IMAGES1);


            if ((bool)!entity.POINT.IsLoaded)
                entity.POINT.Load();

            // Points are walked and renumbered in SEQ_NO order like machines, starting at zero for
            // each machine.
            var list = entity.POINT.OrderBy(x => x.SEQ_NO).ToList();
            for (int i = 0, limit = list.Count; i < limit; i++)
            {
                _LastPoint = list[i];
                list[i].SEQ_NO = i;

                Build(list[i]);
            }
        }

        private void Build(POINT entity)
        {
            // Points are not added to any list of the collection and are not hash-checked; only
            // their child entities are gathered from here.
            LLog.Trace(this, "FN Call: Build(POINT.Name=\"" + entity.NAME + "\")");
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // Master Entity Images
            if ((bool)!entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
                entity.MASTER_ENTITY_IMAGESReference.Load();
            Build(entity.MASTER_ENTITY_IMAGES);

            if ((bool)!entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
                entity.MASTER_ENTITY_IMAGES1Reference.Load();
            Build(entity.MASTER_ENTITY_IMAGES1);

            // MeasLocation
            if ((bool)!entity.MEAS_LOCATION.IsLoaded)
                entity.MEAS_LOCATION.Load();

            // Measurement locations are ordered and renumbered from zero per point before each is
            // built.
            var list = entity.MEAS_LOCATION.OrderBy(x => x.SEQ_NO).ToList();
            for (int i = 0, limit = list.Count; i < limit; i++)
            {
                list[i].SEQ_NO = i;

                Build(list[i]);
            }

            // GearOnPoint
            if ((bool)!entity.GEAR_ON_POINT.IsLoaded)
                entity.GEAR_ON_POINT.Load();

            // Gear, fault-frequency and bearing links are walked in the order the relation returns
            // them, without sorting or renumbering.
            var list1 = entity.GEAR_ON_POINT.ToList();
            for (int i = 0, limit = list1.Count; i < limit; i++)
            {
                Build(list1[i]);
            }

            // FaultFreq
            if ((bool)!entity.FAULT_FREQ.IsLoaded)
                entity.FAULT_FREQ.Load();

            var list2 = entity.FAULT_FREQ.ToList();
            for (int i = 0, limit = list2.Count; i < limit; i++)
            {
                Build(list2[i]);
            }

            // RebOnPoint
            if ((bool)!entity.REB_ON_POINT.IsLoaded)
                entity.REB_ON_POINT.Load();

            var list3 = entity.REB_ON_POINT.ToList();
            for (int i = 0, limit = list3.Count; i < limit; i++)
            {
                Build(list3[i]);
            }
        }

        private void Build(MEAS_LOCATION entity)
        {
            // Measurement locations, like points, are marked but not added to a collection list;
            // their schedule entries, axis type, channel, tach and alarm environments are walked.
            LLog.Trace(this, "FN Call: Build(MEAS_LOCATION.Name=\"" + entity.NAME + "\")");
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // Master Entity Images
            if ((bool)!entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
                entity.MASTER_ENTITY_IMAGESReference.Load();
            Build(entity.MASTER_ENTITY_IMAGES);

            if ((bool)!entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
                entity.MASTER_ENTITY_IMAGES1Reference.Load();
            Build(entity.MASTER_ENTITY_IMAGES1);

            // Schedule Entry
            if ((bool)!entity.SCHEDULE_ENTRY.IsLoaded)
                entity.SCHEDULE_ENTRY.Load();

            // Schedule entries are renumbered per measurement location from zero in SEQ_NO order
            // before each is built.
            var list = entity.SCHEDULE_ENTRY.OrderBy(x => x.SEQ_NO).ToList();
            for (int i = 0, limit = list.Count; i < limit; i++)
            {
                list[i].SEQ_NO = i;

                Build(list[i]);
            }

            // TRAxisDirection
            if ((bool)!entity.TR_AXIS_DIR_TYPEReference.IsLoaded)
                entity.TR_AXIS_DIR_TYPEReference.Load();
            if (entity.TR_AXIS_DIR_TYPE != null)
                Build(entity.TR_AXIS_DIR_TYPE);

            // OnlineChannel
            if ((bool)!entity.ONLINE_CHANNELReference.IsLoaded)
                entity.ONLINE_CHANNELReference.Load();
            if (entity.ONLINE_CHANNEL != null)
                Build(entity.ONLINE_CHANNEL);

            // OnlineTach
            if (entity.ONLINE_TACH_ID != null)
            {
                // The tach is fetched with a query on ONLINE_TACH_ID instead of through a
                // navigation property; every matching row is built, and Build(ONLINE_TACH) adds
                // each new one to OnlineTachs.
                int key = (int)(entity.ONLINE_TACH_ID);
                var templist = (from x in _DALIF.DAL.ONLINE_TACH where (x.ONLINE_TACH_ID == key) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

            // AlarmEnv
            if ((bool)!entity.MLOC_ALARM_ENV.IsLoaded)
                entity.MLOC_ALARM_ENV.Load();

            // Alarm environments linked to the location are built here; those linked to a schedule
            // entry are also fetched by key in Build(SCHEDULE_ENTRY), and checkHash in
            // Build(MLOC_ALARM_ENV) keeps each in MeasLocAlarm once.
            var list3 = entity.MLOC_ALARM_ENV.ToList();
            for (int i = 0, limit = list3.Count; i < limit; i++)
            {
                Build(list3[i]);
            }
        }

        private void Build(GEAR_ON_POINT entity)
        {
            // Gear, fault-frequency and bearing links carry no children of their own beyond what
            // is walked here and are only marked, not gathered into a collection list.
            LLog.Trace(this, "FN Call: Build(GEAR_ON_POINT.Description=\"" + entity.DESCRIPTION + "\")");
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }
        }

        private void Build(FAULT_FREQ entity)
        {
            LLog.Trace(this, "FN Call: Build(FAULT_FREQ.Description=\"" + entity.DESCRIPTION + "\")");
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }
        }

        private void Build(REB_ON_POINT entity)
        {
            LLog.Trace(this, "FN Call: Build(REB_ON_POINT.Description=\"" + entity.DESCRIPTION + "\")");
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // RollingElementBearing
            if ((bool)!entity.ROLLING_ELEMENT_BEARINGReference.IsLoaded)
                entity.ROLLING_ELEMENT_BEARINGReference.Load();
            // The bearing overload only logs, so the reference is loaded but nothing from it is
            // gathered.
            Build(entity.ROLLING_ELEMENT_BEARING);

            // RebOnPointRem
            if ((bool)!entity.REB_ON_POINT_REM.IsLoaded)
                entity.REB_ON_POINT_REM.Load();

            var list = entity.REB_ON_POINT_REM.ToList();
            for (int i = 0, limit = list.Count; i < limit; i++)
            {
                Build(list[i]);
            }
        }

        private void Build(ROLLING_ELEMENT_BEARING entity)
        {
            LLog.Trace(this, "FN Call: Build(ROLLING_ELEMENT_BEARING)");
        }

        private void Build(REB_ON_POINT_REM entity)
        {
            LLog.Trace(this, "FN Call: Build(REB_ON_POINT_REM)");
        }

        #endregion

        #region Build_Channel


        /// <summary>
        /// Build entire chan
        /// </summary>
        /// <param name="entity"></param>
        private void Build(SCHEDULE_ENTRY entity)
        {
            // Entry point for the channel part of the walk; it is reached from
            // Build(MEAS_LOCATION) and again from Build(COLLECTION_CRITERIA) for the entry a
            // criterion points at.
            LLog.Trace(this, "FN Call: Build(SCHEDULE_ENTRY.Description=\"" + entity.DESCRIPTION + "\")");

            // The visited check comes first because Build(COLLECTION_CRITERIA) calls back into
            // this method for its schedule entry; without it the entry, its criteria and the entry
            // again would recurse without end.
            if (!checkHash(entity))
                return;

            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // Paramset
            if ((bool)!entity.PARAMSETReference.IsLoaded)
                entity.PARAMSETReference.Load();
            if (entity.PARAMSET != null)
            {
                // A PARAMSET already of the Slave type is kept as it is and only passed to
                // Build(PARAMSET) below.
                if (entity.PARAMSET.MASTER_SLAVE_TYPE != null && entity.PARAMSET.MASTER_SLAVE_TYPE == (int)EMasterSlaveType.Slave)
                {

                }
                else
                {
                    // A non-Slave PARAMSET is replaced: if an earlier entry already produced a
                    // copy for this same original, that copy is reused.
                    EntityObject temp = getEntityHash(entity.PARAMSET);
                    if (temp != null)
                    {
                        entity.PARAMSET = (PARAMSET)temp;
                    }
                    else
                    {
                        // Otherwise MasterCollectionUpdater makes the copy; the entry and the
                        // original are both passed to Start and the copy is read from CopyObject.
                        MasterCollectionUpdater update = new MasterCollectionUpdater(_DALIF);
                        update.Start(entity, entity.PARAMSET);
                        PARAMSET newSet = (PARAMSET)update.CopyObject;
                        // The original's key now maps to the copy, so the next entry pointing at
                        // the same original takes the branch above and shares this copy instead of
                        // making another.
                        addHash(entity.PARAMSET, newSet);
                        entity.PARAMSET = newSet;
                        // The copy is listed as a changed item so the caller saves it along with
                        // the entity updates.
                        _UpdatedItems.Add(newSet);
                    }
                }
                // Whichever PARAMSET the entry now holds, original Slave or copy, is marked by
                // Build(PARAMSET) if its MASTER_ID differs from the root's.
                Build(entity.PARAMSET);
            }


            // Sensor
            if ((bool)!entity.SENSORReference.IsLoaded)
                entity.SENSORReference.Load();
            if (entity.SENSOR != null)
                Build(entity.SENSOR);

            // CollectionSchedule
            if ((bool)!entity.COLLECTION_SCHEDULEReference.IsLoaded)
                entity.COLLECTION_SCHEDULEReference.Load();
            if (entity.COLLECTION_SCHEDULE != null)
                Build(entity.COLLECTION_SCHEDULE);

            // CollectionCriteria
            if (entity.CC_ID != null)
            {
                int key = (int)(entity.CC_ID);
                // Criteria are fetched by CC_ID with a query; Build(COLLECTION_CRITERIA) decides
                // itself whether each one belongs to this template.
                var templist = (from x in _DALIF.DAL.COLLECTION_CRITERIA where (x.CC_ID == key) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }
 
            // OnboardCollectionCriteria
            if ((bool)!entity.ONBOARD_COLLECTION_CRITERIAReference.IsLoaded)
                entity.ONBOARD_COLLECTION_CRITERIAReference.Load();
            if (entity.ONBOARD_COLLECTION_CRITERIA != null)
                Build(entity.ONBOARD_COLLECTION_CRITERIA);

            // WohvCriteria
            if ((bool)!entity.WOHV_CRITERIAReference.IsLoaded)
                entity.WOHV_CRITERIAReference.Load();
            if (entity.WOHV_CRITERIA != null)
                Build(entity.WOHV_CRITERIA);
            
            // EuCode
            if ((bool)!entity.ENG_UNIT_TYPEReference.IsLoaded)
                entity.ENG_UNIT_TYPEReference.Load();
            if (entity.ENG_UNIT_TYPE != null)
                Build(entity.ENG_UNIT_TYPE);

            // eumlocale
            if (entity.NUMDATA_EU_DB_SITE != null)
            {
                int key1 = (int)(entity.NUMDATA_EU_DB_SITE);
                int key2 = (int)(entity.NUMDATA_EU_DB_ID);
                int key3 = (int)(entity.NUMDATA_EU_TYPE_CODE);
                // Runs only when the site key is set and then also casts the ID and type code;
                // every unit type matching all three is built, then the entry's own ENG_UNIT_TYPE
                // is visited, which checkHash turns into a no-op if already seen.
                var templist = (from x in _DALIF.DAL.ENG_UNIT_TYPE where (x.EU_DB_SITE == key1 && x.EU_DB_ID == key2 && x.EU_TYPE_CODE == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }

                // EuCode
                if ((bool)!entity.ENG_UNIT_TYPEReference.IsLoaded)
                    entity.ENG_UNIT_TYPEReference.Load();
                if (entity.ENG_UNIT_TYPE != null)
                    Build(entity.ENG_UNIT_TYPE);
            }

            // UnitTypeRefUnitType
            if (entity.BASELINE_RU_TYPE_CODE != null)
            {
                int key1 = (int)(entity.BASELINE_RU_TYPE_CODE);
                // Reference unit types matching the baseline code are built and land in RefTypes
                // once each.
                var templist = (from x in _DALIF.DAL.REF_UNIT_TYPE where (x.RU_TYPE_CODE == key1) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

            // Post Scaling
            if (entity.NUMDATA_PST_SC_DB_SITE != null)
            {
                int key1 = (int)(entity.NUMDATA_PST_SC_DB_SITE);
                int key2 = (int)(entity.NUMDATA_PST_SC_DB_ID);
                int key3 = (int)(entity.NUMDATA_PST_SC_TYPE_CODE);
                // Post-scaling types matching all three keys are built; Build(POST_SCALING_TYPE)
                // adds each new one to PostScaling.
                var templist = (from x in _DALIF.DAL.POST_SCALING_TYPE where (x.PST_SC_DB_SITE == key1 && x.PST_SC_DB_ID == key2 && x.PST_SC_TYPE_CODE == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

            // SchedeleeEntry BandAlarm, StatusAlarm
            {
                // Alarm bands are matched by measurement-location site, ID and the entry's
                // ORDERING_SEQ, unlike the other lookups here which go through the entry's own
                // foreign keys.
                int key1 = (int)(entity.MEAS_LOC_SITE);
                int key2 = (int)(entity.MEAS_LOC_ID);
                int key3 = (int)(entity.ORDERING_SEQ);
                var templist = (from x in _DALIF.DAL.ALARM_BAND where (x.MEAS_LOC_SITE == key1 && x.MEAS_LOC_ID == key2 && x.SE_ORDERING_SEQ == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
                // NumDataAlarm
                if ((bool)!entity.NUM_DATA_ALARM.IsLoaded)
                    entity.NUM_DATA_ALARM.Load();

                // Numeric-data alarms come through the navigation collection and are all switched
                // to the Slave type in Build(NUM_DATA_ALARM).
                var list4 = entity.NUM_DATA_ALARM.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
                // MLocAlarm
                {
                    int key11 = (int)(entity.MEAS_LOC_SITE);
                    int key22 = (int)(entity.MEAS_LOC_ID);
                    int key33 = (int)(entity.ORDERING_SEQ);
                    // Alarm environments matched by the same three keys as the alarm bands are
                    // gathered into MeasLocAlarm.
                    var templist1 = (from x in _DALIF.DAL.MLOC_ALARM_ENV where (x.MEAS_LOC_SITE == key11 && x.MEAS_LOC_ID == key22 && x.SE_ORDERING_SEQ == key33) select x).ToList();
                    for (int i = 0, limit = templist1.Count; i < limit; i++)
                    {
                        Build(templist1[i]);
                    }
                }
            }

            // ModbusVB
            if (entity.MODBUS_VB_ID != null)
            {
                int key1 = (int)(entity.MODBUS_VB_ID);
                // Modbus rows matching the entry's MODBUS_VB_ID are built and added to ModBus once
                // each.
                var templist = (from x in _DALIF.DAL.MODBUS_VB where (x.MODBUS_VB_ID == key1) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }
        }

        private void Build(PARAMSET entity)
        {
            // A PARAMSET is not hash-checked or added to a collection list here; its reference
            // unit type is walked only when the PARAMSET itself was marked.
            LLog.Trace(this, "FN Call: Build(PARAMSET.Description=\"" + entity.DESCRIPTION + "\")");
            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);

                // UnitTypeRefUnitType
                if (entity.RU_TYPE_CODE != null)
                {
                    // Reference unit types matching RU_TYPE_CODE end up in RefTypes once each
                    // through Build(REF_UNIT_TYPE).
                    int key1 = (int)(entity.RU_TYPE_CODE);
                    var templist = (from x in _DALIF.DAL.REF_UNIT_TYPE where (x.RU_TYPE_CODE == key1) select x).ToList();
                    for (int i = 0, limit = templist.Count; i < limit; i++)
                    {
                        Build(templist[i]);
                    }
                }
            }
        }

        private void Build(SENSOR entity)
        {
            LLog.Trace(this, "FN Call: Build(SENSOR.Name=\"" + entity.NAME + "\")");

            // A sensor can be reached from schedule entries, online channels, Modbus rows and VB
            // rows; the check keeps its unit and bias types from being walked again.
            if (!checkHash(entity))
                return;

            // EuCode
            if ((bool)!entity.ENG_UNIT_TYPEReference.IsLoaded)
                entity.ENG_UNIT_TYPEReference.Load();
            if (entity.ENG_UNIT_TYPE != null)
                Build(entity.ENG_UNIT_TYPE);

            // Voltage
            if ((bool)!entity.BIAS_VOLTAGE_TYPEReference.IsLoaded)
                entity.BIAS_VOLTAGE_TYPEReference.Load();
            if (entity.BIAS_VOLTAGE_TYPE != null)
                Build(entity.BIAS_VOLTAGE_TYPE);
        }

        private void Build(MASTER_ENTITY_IMAGES entity)
        {
            // Null image references are skipped; a non-null one is only recorded as visited and
            // not added to a collection list.
            if (entity != null)
            {
                LLog.Trace(this, "FN Call: Build(MASTER_ENTITY_IMAGES)");

                checkHash(entity);
            }
        }

        private void Build(ENG_UNIT_TYPE entity)
        {
            LLog.Trace(this, "FN Call: Build(ENG_UNIT_TYPE.Name=\"" + entity.NAME + "\")");

            // Unit types are gathered into EngTypes once each, followed by their reference unit
            // type.
            if (!checkHash(entity))
                return;

            // Only reached when checkHash returned true, so EngTypes holds each unit type key once
            // even when many entries and alarms point at it.
            _Collection.EngTypes.Add(entity);

            // RefType
            {
                if ((bool)!entity.REF_UNIT_TYPEReference.IsLoaded)
                    entity.REF_UNIT_TYPEReference.Load();
                if (entity.REF_UNIT_TYPE != null)
                    Build(entity.REF_UNIT_TYPE);
            }
        }

        private void Build(REF_UNIT_TYPE entity)
        {
            LLog.Trace(this, "FN Call: Build(REF_UNIT_TYPE.Name=\"" + entity.NAME + "\")");

            if (!checkHash(entity))
                return;

            // Reference unit types can arrive from unit types, schedule entries, PARAMSETs and
            // alarm environments; the check keeps RefTypes free of repeats.
            _Collection.RefTypes.Add(entity);
        }

        private void Build(BIAS_VOLTAGE_TYPE entity)
        {
            LLog.Trace(this, "FN Call: Build(BIAS_VOLTAGE_TYPE.Name=\"" + entity.NAME + "\")");

            // Bias voltage types are recorded as visited but not added to a collection list.
            checkHash(entity);
        }

        private void Build(COLLECTION_SCHEDULE entity)
        {
            LLog.Trace(this, "FN Call: Build(COLLECTION_SCHEDULE.Description=\"" + entity.DESCRIPTION + "\")");
            // SET collection to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                // Marking runs before the visited check, so it happens on every visit of a shared
                // schedule; the check below only stops its intervals from being built again.
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }
            if (!checkHash(entity))
                return;

            if ((bool)!entity.COLLECTION_INTERVAL.IsLoaded)
                entity.COLLECTION_INTERVAL.Load();

            var list4 = entity.COLLECTION_INTERVAL.ToList();
            for (int i = 0, limit = list4.Count; i < limit; i++)
            {
                Build(list4[i]);
            }
        }

        private void Build(COLLECTION_INTERVAL entity)
        {
            LLog.Trace(this, "FN Call: Build(COLLECTION_INTERVAL.Cron=\"" + entity.CRON + "\")");

            // SET folder to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }
            // Intervals are marked first and then recorded as visited; they have no children to
            // walk.
            checkHash(entity);
        }

        private void Build(COLLECTION_CRITERIA entity)
        {
            LLog.Trace(this, "FN Call: Build(COLLECTION_CRITERIA.Description=\"" + entity.DESCRIPTION + "\")");

            // Stays false unless the criterion's schedule entry leads, through its measurement
            // location and point, to a machine inside this template; only then is the criterion
            // marked and gathered.
            bool lastCheck = false;

            if ((bool)!entity.SCHEDULE_ENTRYReference.IsLoaded)
                entity.SCHEDULE_ENTRYReference.Load();
            if (entity.SCHEDULE_ENTRY != null)
            {
                if ((bool)!entity.SCHEDULE_ENTRY.MEAS_LOCATIONReference.IsLoaded)
                    entity.SCHEDULE_ENTRY.MEAS_LOCATIONReference.Load();
                if (entity.SCHEDULE_ENTRY.MEAS_LOCATION != null)
                {
                    if ((bool)!entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINTReference.IsLoaded)
                        entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINTReference.Load();
                    if (entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINT != null)
                    {
                        if ((bool)!entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINT.MACHINEReference.IsLoaded)
                            entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINT.MACHINEReference.Load();

                        if (entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINT.MACHINE != null)
                        {
                            MACHINE mc = entity.SCHEDULE_ENTRY.MEAS_LOCATION.POINT.MACHINE;

                            // A non-empty Folder list means the root is a folder, so the machine
                            // is tested for belonging to Folder[0]; otherwise the root is a
                            // machine and must be Machine[0] itself.
                            if (_Collection.Folder.Count > 0)
                            {
                                if ((bool)!mc.VBPROFILEReference.IsLoaded)
                                    mc.VBPROFILEReference.Load();
                                // A machine under a sub-folder of the root does not match here,
                                // because only the machine's direct VBPROFILE is compared with
                                // Folder[0].
                                if (mc.VBPROFILE != null && mc.VBPROFILE == _Collection.Folder[0])
                                {
                                    lastCheck = true;
                                }
                            }
                            else
                            {
                                // Master is not a folder!
                                if (_Collection.Machine[0] == mc)
                                {
                                    lastCheck = true;
                                }
                            }
                        }
                    }
                }
            }

            // CollectionCriteria
            if (lastCheck)
            {
                // Unlike most overloads, the Slave type is set without comparing MASTER_ID, and
                // the criterion is listed in UpdatedItems only when it had no MASTER_ID and gets a
                // new GUID.
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                    _UpdatedItems.Add(entity);
                }

                // The criterion is gathered only the first time its key is seen, so one reached
                // from several entries is stored once.
                if (checkHash(entity))
                {
                    _Collection.CollectionCriteria.Add(entity);
                }

                // ScheduleEntry
                if ((bool)!entity.SCHEDULE_ENTRYReference.IsLoaded)
                    entity.SCHEDULE_ENTRYReference.Load();
                // The schedule entry is built again from here; its own visited check returns at
                // once when the walk already went through it.
                if (entity.SCHEDULE_ENTRY != null)
                    Build(entity.SCHEDULE_ENTRY);
            }
        }

        private void Build(ONBOARD_COLLECTION_CRITERIA entity)
        {
            LLog.Trace(this, "FN Call: Build(ONBOARD_COLLECTION_CRITERIA.Description=\"" + entity.DESCRIPTION + "\")");

            checkHash(entity);
        }

        private void Build(WOHV_CRITERIA entity)
        {
            LLog.Trace(this, "FN Call: Build(WOHV_CRITERIA.Description=\"" + entity.DESCRIPTION + "\")");

            checkHash(entity);
        }

        private void Build(POST_SCALING_TYPE entity)
        {
            LLog.Trace(this, "FN Call: Build(POST_SCALING_TYPE.Name=\"" + entity.NAME + "\")");

            if (!checkHash(entity))
                return;

            _Collection.PostScaling.Add(entity);
        }

        private void Build(MODBUS_VB entity)
        {
            LLog.Trace(this, "FN Call: Build(MODBUS_VB.Description=\"" + entity.DESCRIPTION + "\")");

            if (!checkHash(entity))
                return;

            _Collection.ModBus.Add(entity);

            // SET modbus to be MASTER class
            if (entity.MASTER_ID != _Collection.MasterID)
            {
                entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
                if (entity.MASTER_ID == null)
                {
                    entity.MASTER_ID = Guid.NewGuid().ToString();
                }
                _UpdatedItems.Add(entity);
            }

            // Sensor
            if ((bool)!entity.SENSORReference.IsLoaded)
                entity.SENSORReference.Load();
            if (entity.SENSOR != null)
                Build(entity.SENSOR);
        }

        private void Build(TR_AXIS_DIR_TYPE entity)
        {
            LLog.Trace(this, "FN Call: Build(TR_AXIS_DIR_TYPE.Name=\"" + entity.NAME + "\")");

            checkHash(entity);
        }

        private void Build(ONLINE_CHANNEL entity)
        {
            LLog.Trace(this, "FN Call: Build(ONLINE_CHANNEL.Description=\"" + entity.DESCRIPTION + "\")");

            if (!checkHash(entity))
                return;

            if ((bool)!entity.VBReference.IsLoaded)
                entity.VBReference.Load();
            if ((bool)!entity.SENSORReference.IsLoaded)
                entity.SENSORReference.Load();
            if (entity.SENSOR != null)
                Build(entity.SENSOR);
        }

        private void Build(NUM_DATA_ALARM entity)
        {
            LLog.Trace(this, "FN Call: Build(NUM_DATA_ALARM)");


            // SET alarm to be MASTER class
            entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
            // Every numeric-data alarm is switched to the Slave type, but only those without a
            // MASTER_ID get a new GUID and are listed in UpdatedItems; one with an existing ID is
            // changed in memory yet not listed.
            if (entity.MASTER_ID == null)
            {
                entity.MASTER_ID = Guid.NewGuid().ToString();
                _UpdatedItems.Add(entity);
            }

            // Marking happens on each visit; only the child walk below is limited to the first
            // visit of an alarm key.
            if (!checkHash(entity))
                return;

            if ((bool)!entity.ALARM_TYPEReference.IsLoaded)
                entity.ALARM_TYPEReference.Load();
            if (entity.ALARM_TYPE != null)
                Build(entity.ALARM_TYPE);

            // eumlocale
            {
                // Casts all three unit keys without a null test and builds every unit type
                // matching them, so EngTypes gains the alarm's unit type too.
                int key1 = (int)(entity.EU_DB_SITE);
                int key2 = (int)(entity.EU_DB_ID);
                int key3 = (int)(entity.EU_TYPE_CODE);
                var templist = (from x in _DALIF.DAL.ENG_UNIT_TYPE where (x.EU_DB_SITE == key1 && x.EU_DB_ID == key2 && x.EU_TYPE_CODE == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

            // Post Scaling
            if (entity.PST_SC_DB_SITE != null)
            {
                int key1 = (int)(entity.PST_SC_DB_SITE);
                int key2 = (int)(entity.PST_SC_DB_ID);
                int key3 = (int)(entity.PST_SC_TYPE_CODE);
                var templist = (from x in _DALIF.DAL.POST_SCALING_TYPE where (x.PST_SC_DB_SITE == key1 && x.PST_SC_DB_ID == key2 && x.PST_SC_TYPE_CODE == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }
        }

        private void Build(MLOC_ALARM_ENV entity)
        {
            LLog.Trace(this, "FN Call: Build(MLOC_ALARM_ENV)");
            // SET alarm to be MASTER class
            entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
            if (entity.MASTER_ID == null)
            {
                entity.MASTER_ID = Guid.NewGuid().ToString();
                _UpdatedItems.Add(entity);
            }

            // Same marking rule as the other alarms; the first visit adds the environment to
            // MeasLocAlarm and walks its alarm type and reference unit type.
            if (checkHash(entity))
            {
                _Collection.MeasLocAlarm.Add(entity);

                if ((bool)!entity.ALARM_TYPEReference.IsLoaded)
                    entity.ALARM_TYPEReference.Load();
                if (entity.ALARM_TYPE != null)
                    Build(entity.ALARM_TYPE);

                // RefType
                if ((bool)!entity.REF_UNIT_TYPEReference.IsLoaded)
                    entity.REF_UNIT_TYPEReference.Load();
                if (entity.REF_UNIT_TYPE != null)
                    Build(entity.REF_UNIT_TYPE);

            }
        }

        private void Build(ALARM_BAND entity)
        {
            LLog.Trace(this, "FN Call: Build(ALARM_BAND.Description=\"" + entity.DESCRIPTION + "\")");


            // SET alarm to be MASTER class
            entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
            // Bands follow the numeric-data alarm rule: always the Slave type, with a new GUID and
            // an UpdatedItems entry only when MASTER_ID was null.
            if (entity.MASTER_ID == null)
            {
                entity.MASTER_ID = Guid.NewGuid().ToString();
                _UpdatedItems.Add(entity);
            }

            if (!checkHash(entity))
                return;

            // Only the first visit of a band key adds it to BandAlarm and walks its spectral alarm
            // ranges, unit type and post-scaling type.
            _Collection.BandAlarm.Add(entity);


            // Each spectral alarm range of the band is marked the same way in
            // Build(MLOC_SPA_ALRM_RG) and has its alarm type recorded.
            if ((bool)!entity.MLOC_SPA_ALRM_RG.IsLoaded)
                entity.MLOC_SPA_ALRM_RG.Load();

            var list4 = entity.MLOC_SPA_ALRM_RG.ToList();
            for (int i = 0, limit = list4.Count; i < limit; i++)
            {
                Build(list4[i]);
            }

            // eumlocale
            {
                int key1 = (int)(entity.EU_DB_SITE);
                int key2 = (int)(entity.EU_DB_ID);
                int key3 = (int)(entity.EU_TYPE_CODE);
                var templist = (from x in _DALIF.DAL.ENG_UNIT_TYPE where (x.EU_DB_SITE == key1 && x.EU_DB_ID == key2 && x.EU_TYPE_CODE == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

            // Post Scaling
            if (entity.PST_SC_DB_SITE != null)
            {
                int key1 = (int)(entity.PST_SC_DB_SITE);
                int key2 = (int)(entity.PST_SC_DB_ID);
                int key3 = (int)(entity.PST_SC_TYPE_CODE);
                var templist = (from x in _DALIF.DAL.POST_SCALING_TYPE where (x.PST_SC_DB_SITE == key1 && x.PST_SC_DB_ID == key2 && x.PST_SC_TYPE_CODE == key3) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

        }

        private void Build(ALARM_GEN entity)
        {
            LLog.Trace(this, "FN Call: Build(ALARM_GEN.Description=\"" + entity.DESCRIPTION + "\")");

        }

        private void Build(ALARM_TYPE entity)
        {
            LLog.Trace(this, "FN Call: Build(ALARM_TYPE.Name=\"" + entity.NAME + "\")");

            checkHash(entity);

        }

        private void Build(MLOC_SPA_ALRM_RG entity)
        {
            LLog.Trace(this, "FN Call: Build(MLOC_SPA_ALRM_RG.Name=\"" + entity.NAME + "\")");
            // SET folder to be MASTER class
            entity.MASTER_SLAVE_TYPE = (int)EMasterSlaveType.Slave;
            // Alarm ranges are always switched to the Slave type; only those lacking MASTER_ID get
            // a GUID and are listed as changed.
            if (entity.MASTER_ID == null)
            {
                entity.MASTER_ID = Guid.NewGuid().ToString();
                _UpdatedItems.Add(entity);
            }

            if (!checkHash(entity))
                return;

            if ((bool)!entity.ALARM_TYPEReference.IsLoaded)
                entity.ALARM_TYPEReference.Load();
            if (entity.ALARM_TYPE != null)
                Build(entity.ALARM_TYPE);

        }

        private void Build(VB entity)
        {
            LLog.Trace(this, "FN Call: Build(VB.Description=\"" + entity.DESCRIPTION + "\")");

            // Root of the online walk; no MASTER_ID marking happens anywhere below a VB, so an
            // online build leaves UpdatedItems empty.
            if (!checkHash(entity))
                return;

            // VB rows reached here fill the vb list that both online output properties copy.
            _Collection.vb.Add(entity);

            {
                int key1 = (int)(entity.VB_SERIAL_NUMBER);
                // Capability rows are matched by serial number with a query and gathered into
                // vbCaps once each.
                var templist = (from x in _DALIF.DAL.VB_ONLINE_CAPS where (x.VB_SERIAL_NUMBER == key1) select x).ToList();
                for (int i = 0, limit = templist.Count; i < limit; i++)
                {
                    Build(templist[i]);
                }
            }

            // The VB's own sensor is walked, gathering its unit type into EngTypes and recording
            // its bias voltage type.
            if ((bool)!entity.SENSORReference.IsLoaded)
                entity.SENSORReference.Load();
            if (entity.SENSOR != null)
                Build(entity.SENSOR);

            {
                // The five per-VB setting tables are only recorded as visited and are not copied
                // into any collection list.
                if ((bool)!entity.DFMAX_IN_VB.IsLoaded)
                    entity.DFMAX_IN_VB.Load();

                var list4 = entity.DFMAX_IN_VB.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                if ((bool)!entity.DMAX_IN_VB.IsLoaded)
                    entity.DMAX_IN_VB.Load();

                var list4 = entity.DMAX_IN_VB.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                if ((bool)!entity.DMIN_IN_VB.IsLoaded)
                    entity.DMIN_IN_VB.Load();

                var list4 = entity.DMIN_IN_VB.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                if ((bool)!entity.FFT_SIZE_IN_VB.IsLoaded)
                    entity.FFT_SIZE_IN_VB.Load();

                var list4 = entity.FFT_SIZE_IN_VB.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                if ((bool)!entity.FMAX_IN_VB.IsLoaded)
                    entity.FMAX_IN_VB.Load();

                var list4 = entity.FMAX_IN_VB.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                // Each online channel of the VB is walked; Build(ONLINE_CHANNEL) loads the
                // channel's VB reference and walks its sensor.
                if ((bool)!entity.ONLINE_CHANNEL.IsLoaded)
                    entity.ONLINE_CHANNEL.Load();

                var list4 = entity.ONLINE_CHANNEL.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                if ((bool)!entity.ONLINE_RELAY.IsLoaded)
                    entity.ONLINE_RELAY.Load();

                var list4 = entity.ONLINE_RELAY.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }

            {
                // Tachs reached from the VB land in OnlineTachs; in a template build the same list
                // is filled from measurement locations instead.
                if ((bool)!entity.ONLINE_TACH.IsLoaded)
                    entity.ONLINE_TACH.Load();

                var list4 = entity.ONLINE_TACH.ToList();
                for (int i = 0, limit = list4.Count; i < limit; i++)
                {
                    Build(list4[i]);
                }
            }
        }

        private void Build(VB_ONLINE_CAPS entity)
        {
            LLog.Trace(this, "FN Call: Build(VB_ONLINE_CAPS)");
            if (!checkHash(entity))
                return;

            // Only first-seen capability keys are added, so repeated rows under one key appear
            // once in vbCaps.
            _Collection.vbCaps.Add(entity);
        }

        private void Build(DFMAX_IN_VB entity)
        {
            LLog.Trace(this, "FN Call: Build(DFMAX_IN_VB)");

            checkHash(entity);

        }

        private void Build(DMAX_IN_VB entity)
        {
            LLog.Trace(this, "FN Call: Build(DMAX_IN_VB)");

            checkHash(entity);

        }

        private void Build(DMIN_IN_VB entity)
        {
            LLog.Trace(this, "FN Call: Build(DMIN_IN_VB)");

            checkHash(entity);

        }

        private void Build(FFT_SIZE_IN_VB entity)
        {
            LLog.Trace(this, "FN Call: Build(FFT_SIZE_IN_VB)");

            checkHash(entity);

        }

        private void Build(FMAX_IN_VB entity)
        {
            LLog.Trace(this, "FN Call: Build(FMAX_IN_VB)");

            checkHash(entity);

        }

        private void Build(ONLINE_RELAY entity)
        {
            LLog.Trace(this, "FN Call: Build(ONLINE_RELAY)");

            checkHash(entity);

        }

        private void Build(ONLINE_TACH entity)
        {
            LLog.Trace(this, "FN Call: Build(ONLINE_TACH)");

            if (!checkHash(entity))
                return;

            // OnlineTachs gets each tach key once, whether the tach came from a VB or from a
            // measurement location's ONLINE_TACH_ID.
            _Collection.OnlineTachs.Add(entity);
        }
                        #endregion

    }
}
