using System.Collections.Generic;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows.Forms;
using Telveria.Ascent.DAL;
using Telveria.Common.INI;
using Telveria.Common.IO;
using Telveria.Common.Domain.BeearingFault;
using MADS.SBC.Util;

namespace Telveria.MasterEntity
{
    /// <summary>
    /// This is the controller class for merging a source MEAS_LOCATION with a target.
    /// Either the master or the slave may be the data origin with the other being the amendments.
    /// This allows us to use this same code for both master merge and slave merge.
    /// </summary>
    public partial class MasterCollectionUpdater
    {
        /// <summary>
        /// Main worker routine for merging MEAS_LOCATIONs
        /// </summary>
        /// <param name="parent">The POINT associated with the masterEntity.  Used only for generating names, ids, etc...</param>
        /// <param name="entity">Target MEAS_LOCATION</param>
        /// <param name="masterEntity">Source MEAS_LOCATION</param>
        /// <returns>Updated MEAS_LOCATION from Merge</returns>
        private MEAS_LOCATION Update(POINT parent, MEAS_LOCATION entity, MEAS_LOCATION masterEntity, MyXmlNode reportNode)
        {
            bool isNew = false;
            bool doUpdate = false;
 
            // look up any entity already merged from this source
            MEAS_LOCATION foundEntity = (MEAS_LOCATION)HashLocate(masterEntity);
            // if there is no target entity, but one exists in the hashtable, use it.
            if (entity == null)
            {
                entity = foundEntity;
                if (entity != null)
                {
                    return entity;
                }
            }
            // if the hashtable has an equivalent, but it isn't the entity, then this item has already been merged.
            else if (foundEntity != null)
            {
                return entity;
            }

            // create a new entity.    
            if (entity == null)               
            {
                entity = new MEAS_LOCATION();
                entity.POINT = parent;
                entity.MEAS_LOC_SITE = parent.VBPROFILE_SITE;
                entity.MEAS_LOC_ID = _DALIF.GenID(entity);
                entity.SEQ_NO = masterEntity.SEQ_NO;
                entity.BARCODE = masterEntity.BARCODE;
                doUpdate = true;
                isNew = true;
            }
            // if we are updating all fields, flag the update
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                doUpdate = true;
            }
            
            // enter into the hashtable if we haven't done so already
            if (HashLocate(masterEntity) == null)
            {
                HashLocateAdd(masterEntity, entity);
            }
            
            // tell the user what we're doing
                  
            reportNode = Report(reportNode, entity, masterEntity, isNew);

            // copy over any of the referential MASTER_ENTITY_IMAGES
            if (!isNew && !entity.MASTER_ENTITY_IMAGESReference.IsLoaded)
            {
                entity.MASTER_ENTITY_IMAGESReference.Load();
            }
            if (entity.MASTER_ENTITY_IMAGES == null)
            {
                entity.MASTER_ENTITY_IMAGES = Locate(masterEntity.MASTER_ENTITY_IMAGES, reportNode);
            }

            if (!isNew && !entity.MASTER_ENTITY_IMAGES1Reference.IsLoaded)
            {
                entity.MASTER_ENTITY_IMAGES1Reference.Load();
            }
            if (entity.MASTER_ENTITY_IMAGES1 == null)
            {
                entity.MASTER_ENTITY_IMAGES1 = Locate(masterEntity.MASTER_ENTITY_IMAGES1, reportNode);
            }

            // When we have already resolved the VB, use it, otherwise try re-resolving from the ONLINE_CHANNEL, then the VB with serial number 20000
            VB vbUnit = _vbUnit;
            if (vbUnit == null)
            {
                // other wise, try to update the VB...
                if (!isNew)
                {
                    if (entity.ONLINE_CHANNEL == null)
                    {
                        _DALIF.LockGet();
                        if (!entity.ONLINE_CHANNELReference.IsLoaded)
                        {
                            entity.ONLINE_CHANNELReference.Load();
                        }
                        _DALIF.LockRelease();
                    }

                    if (entity.ONLINE_CHANNEL != null)
                    {
                        if (entity.ONLINE_CHANNEL.VB == null)
                        {
                            _DALIF.LockGet();
                            if (!entity.ONLINE_CHANNEL.VBReference.IsLoaded)
                            {
                                entity.ONLINE_CHANNEL.VBReference.Load();
                            }
                            _DALIF.LockRelease();
                        }
                        vbUnit = entity.ONLINE_CHANNEL.VB;
                    }
                }
                // all hope is lost, so just get the VB with serial number 20000
                if (vbUnit == null)
                {
                    vbUnit = _DALIF.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == 20000).FirstOrDefault();
                }

            }

            // now that we have the VB, try to start re-associating the ONLINE_CHANNEL
            if (vbUnit != null)
            {
                //if we have an online channel, link it up with the appropriate channel.  If we don't, remove the link
                if (masterEntity.ONLINE_CHANNEL != null)
                {
                    if (masterEntity.ONLINE_CHANNEL.CHANNEL_NUMBER != null)
                    {
                        var lst = _DALIF.DAL.ONLINE_CHANNEL.Where(x => x.VB.VB_SERIAL_NUMBER == vbUnit.VB_SERIAL_NUMBER && x.CHANNEL_NUMBER == masterEntity.ONLINE_CHANNEL.CHANNEL_NUMBER).ToList();
                        if (lst.Count > 0)
                        {
                            entity.ONLINE_CHANNEL = lst[0];
                            entity.VB = vbUnit;
                        }
                    }
                }
                else if ((_Options & MEMergeOptions.RemoveExtraOnline) == MEMergeOptions.RemoveExtraOnline)
                {
                    entity.ONLINE_CHANNEL = null;
                    entity.VB = null;
                }


                //Now, similarly, try to find the tach...
                entity.ONLINE_TACH_ID = null;
                if (masterEntity.ONLINE_TACH_ID.HasValue)
                {
                    ONLINE_TACH ot = LocateTach((int)masterEntity.ONLINE_TACH_ID, vbUnit.VB_SERIAL_NUMBER, reportNode);
                    if (ot != null)
                    {
                        entity.ONLINE_TACH_ID = ot.ONLINE_TACH_ID;
                    }

                }
            }

            // copy over some simple fields from the master entity to the target entity
            entity.LED_SET = masterEntity.LED_SET;
            entity.NAME = masterEntity.NAME;
            if (masterEntity.IMAGE != null)
            {
                entity.IMAGE = masterEntity.IMAGE;
            }
            entity.TRIAX_AXIS_ID = masterEntity.TRIAX_AXIS_ID;
            entity.MEAS_INTERVAL_DAYS = masterEntity.MEAS_INTERVAL_DAYS;
            entity.XMLFIELD = masterEntity.XMLFIELD;
            entity.MASTER_SLAVE_TYPE = 2;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

            // add the entity to the list of updated items.
            _UpdatedItems.Add(entity);

            // copy over ref items...
            if (masterEntity.TR_AXIS_DIR_TYPE != null)
            {
                entity.TR_AXIS_DIR_TYPE = Locate(masterEntity.TR_AXIS_DIR_TYPE, reportNode);
            }
            else
            {
                entity.TR_AXIS_DIR_TYPE = null;
            }

            // copy over a set of list items...
            if (!isNew && !entity.SCHEDULE_ENTRY.IsLoaded)
            {
                entity.SCHEDULE_ENTRY.Load();
            }
            List<SCHEDULE_ENTRY> target = entity.SCHEDULE_ENTRY.ToList();
            List<SCHEDULE_ENTRY> source = masterEntity.SCHEDULE_ENTRY.ToList();
            CompareLists(entity, target, source, reportNode);

            return entity;
        }

        /// <summary>
        /// Main worker routine for merging GEAR_ON_POINTs
        /// </summary>
        /// <param name="parent">The POINT associated with the masterEntity.  Used only for generating names, ids, etc...</param>
        /// <param name="entity">Target GEAR_ON_POINT</param>
        /// <param name="masterEntity">Source GEAR_ON_POINT</param>
        /// <returns>Updated GEAR_ON_POINT from Merge</returns>
        private GEAR_ON_POINT Update(POINT parent, GEAR_ON_POINT entity, GEAR_ON_POINT masterEntity, MyXmlNode reportNode)
        {
            bool isNew = false;
            bool doUpdate = false;

            // create a new entity.                    
            if (entity == null)
            {
                entity = new GEAR_ON_POINT();
                entity.POINT = parent;
                entity.VBPROFILE_SITE = parent.VBPROFILE_SITE;
                entity.VBPROFILE_ID = parent.VBPROFILE_ID;
                entity.MACHINE_NUMBER = parent.MACHINE_NUMBER;
                entity.POINT_NUMBER = parent.POINT_NUMBER;
                entity.GEAR_ID = _DALIF.GenID(entity);
                doUpdate = true;
                isNew = true;
            }
            // if we are updating all fields, flag the update
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                doUpdate = true;
            }            
            
            // enter into the hashtable if we haven't done so already
            if (HashLocate(masterEntity) == null)
            {
                HashLocateAdd(masterEntity, entity);
            }

            // tell the user what we're doing            
            reportNode = Report(reportNode, entity, masterEntity, isNew);


            // copy over some simple fields from the master entity to the target entity
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            entity.TEETH = masterEntity.TEETH;
            entity.TEETH_OTHER_SIDE = masterEntity.TEETH_OTHER_SIDE;
            entity.MASTER_SLAVE_TYPE = 2;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

            // add the entity to the list of updated items.
            _UpdatedItems.Add(entity);

            return entity;
        }


        /// <summary>
        /// Main worker routine for merging FAULT_FREQs
        /// </summary>
        /// <param name="parent">The POINT associated with the masterEntity.  Used only for generating names, ids, etc...</param>
        /// <param name="entity">Target FAULT_FREQ</param>
        /// <param name="masterEntity">Source FAULT_FREQ</param>
        /// <returns>Updated FAULT_FREQ from Merge</returns>
        private FAULT_FREQ Update(POINT parent, FAULT_FREQ entity, FAULT_FREQ masterEntity, MyXmlNode reportNode)
        {
            bool isNew = false;
            bool doUpdate = false;

            // create a new entity.                    
            if (entity == null)
            {
                entity = new FAULT_FREQ();
                entity.POINT = parent;
                entity.FF_ID = _DALIF.GenID(entity);
                doUpdate = true;
                isNew = true;
            }
            // if we are updating all fields, flag the update
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                doUpdate = true;
            }            
            
            // enter into the hashtable if we haven't done so already
            if (HashLocate(masterEntity) == null)
            {
                HashLocateAdd(masterEntity, entity);
            }

            // tell the user what we're doing            
            reportNode = Report(reportNode, entity, masterEntity, isNew);


            // copy over some simple fields from the master entity to the target entity
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            entity.F_ORDERS = masterEntity.F_ORDERS;
            entity.F = masterEntity.F;
            entity.SB_ORDERS = masterEntity.SB_ORDERS;
            entity.SB = masterEntity.SB;
            entity.ALWAYS_SHOW = masterEntity.ALWAYS_SHOW;
            entity.SHAPE_INDEX = masterEntity.SHAPE_INDEX;
            entity.COLOUR_INDEX = masterEntity.COLOUR_INDEX;
            entity.HIDE_WHEN_MARKERS_OVERLAP = masterEntity.HIDE_WHEN_MARKERS_OVERLAP;
            entity.CONFIRMED = "T";
            entity.CREATED_BY = masterEntity.CREATED_BY;
            entity.MASTER_SLAVE_TYPE = 2;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;


            // add the entity to the list of updated items.
            _UpdatedItems.Add(entity);

            return entity;
        }





        /// <summary>
        /// Main worker routine for merging REB_ON_POINTs
        /// </summary>
        /// <param name="parent">The POINT associated with the masterEntity.  Used only for generating names, ids, etc...</param>
        /// <param name="entity">Target REB_ON_POINT</param>
        /// <param name="masterEntity">Source REB_ON_POINT</param>
        /// <returns>Updated REB_ON_POINT from Merge</returns>
        private REB_ON_POINT Update(POINT parent, REB_ON_POINT entity, REB_ON_POINT masterEntity, MyXmlNode reportNode)
        {
            bool isNew = false;
            bool doUpdate = false;
                        
            // create a new entity.    
            if (entity == null)            
            {
                entity = new REB_ON_POINT();
                entity.POINT = parent;
                entity.VBPROFILE_SITE = parent.VBPROFILE_SITE;
                entity.VBPROFILE_ID = parent.VBPROFILE_ID;
                entity.MACHINE_NUMBER = parent.MACHINE_NUMBER;
                entity.POINT_NUMBER = parent.POINT_NUMBER;
                entity.REB_ID = _DALIF.GenID(entity);
                doUpdate = true;
                isNew = true;
            }
            // if we are updating all fields, flag the update
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                doUpdate = true;
            }                  
            
            // enter into the hashtable if we haven't done so already
            if (HashLocate(masterEntity) == null)
            {
                HashLocateAdd(masterEntity, entity);
            }

            // tell the user what we're doing            
            reportNode = Report(reportNode, entity, masterEntity, isNew);

            // copy over some simple fields from the master entity to the target entity
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            entity.SHAFT_MULTIPLIER = masterEntity.SHAFT_MULTIPLIER;
            entity.MASTER_SLAVE_TYPE = 2;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;


            // add the entity to the list of updated items.
            _UpdatedItems.Add(entity);


            // copy over ref items...
            entity.ROLLING_ELEMENT_BEARING = null;
            if (masterEntity.ROLLING_ELEMENT_BEARING != null)
            {
                entity.ROLLING_ELEMENT_BEARING = Locate(masterEntity.ROLLING_ELEMENT_BEARING, reportNode);
            }

            return entity;
        }


        /// <summary>
        /// Main worker routine for merging SCHEDULE_ENTRYs
        /// </summary>
        /// <param name="parent">The MEAS_LOCATION associated with the masterEntity.  Used only for generating names, ids, etc...</param>
        /// <param name="entity">Target SCHEDULE_ENTRY</param>
        /// <param name="masterEntity">Source SCHEDULE_ENTRY</param>
        /// <returns>Updated SCHEDULE_ENTRY from Merge</returns>
        private SCHEDULE_ENTRY Update(MEAS_LOCATION parent, SCHEDULE_ENTRY entity, SCHEDULE_ENTRY masterEntity, MyXmlNode reportNode)
        {
            bool isNew = false;
            bool doUpdate = false;

            // look up any entity already merged from this source
            SCHEDULE_ENTRY foundEntity = (SCHEDULE_ENTRY)HashLocate(masterEntity);

            // if there is no target entity, but one exists in the hashtable, use it.
            if (entity == null)
            {
                entity = foundEntity;
                if (entity != null)
                {
                    return entity;
                }                
            }
            // if the hashtable has an equivalent, but it isn't the entity, then this item has already been merged.
            else if (foundEntity != null)
            {                
                return entity;
            }


            // create a new entity.                    
            if (entity == null)           
            {
                entity = new SCHEDULE_ENTRY();
                entity.MEAS_LOCATION = parent;
                entity.ORDERING_SEQ = _DALIF.GenID(entity);
                entity.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                entity.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                entity.SEQ_NO = masterEntity.SEQ_NO;
                doUpdate = true;
                isNew = true;
            }
            // if we are updating all fields, flag the update
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                doUpdate = true;
            }                  
            
            // enter into the hashtable
            HashLocateAdd(masterEntity, entity);

            // tell the user what we're doing            
            reportNode = Report(reportNode, entity, masterEntity, isNew);

            if (doUpdate)
            {
                entity.CHANNEL = masterEntity.CHANNEL;
            }

            //copy over many of the simple fields from the master entity to the target entity
            entity.CHANNEL = masterEntity.CHANNEL;
            entity.DATA_DOG = masterEntity.DATA_DOG;
            entity.AVS_UNIT_MODE = masterEntity.AVS_UNIT_MODE;
            entity.MODBUS_VB_ID = masterEntity.MODBUS_VB_ID;
            entity.ASK_FOR_RPM = masterEntity.ASK_FOR_RPM;
            entity.DEFAULT_RPM = masterEntity.DEFAULT_RPM;
            entity.IS_PROCESS_VARIABLE = masterEntity.IS_PROCESS_VARIABLE;
            entity.BASELINE_VALUE = masterEntity.BASELINE_VALUE;
            entity.BASELINE_UPDATED = masterEntity.BASELINE_UPDATED;
            entity.BASELINE_RU_TYPE_CODE = null;
            if (masterEntity.BASELINE_RU_TYPE_CODE != null)
            {
                var rt = LocateRef((int)masterEntity.BASELINE_RU_TYPE_CODE, reportNode);
                if (rt != null)
                {
                    entity.BASELINE_RU_TYPE_CODE = rt.RU_TYPE_CODE;
                }
            }
            entity.DESCRIPTION = masterEntity.DESCRIPTION;
            entity.SE_TYPE = masterEntity.SE_TYPE;
            entity.NUMDATA_FORMAT = masterEntity.NUMDATA_FORMAT;
            entity.NUMDATA_EU_DB_SITE = null;
            entity.NUMDATA_EU_DB_ID = null;
            entity.NUMDATA_EU_TYPE_CODE = null;
            if (masterEntity.NUMDATA_EU_DB_SITE != null)
            {
                var eu = LocateEng(masterEntity.NUMDATA_EU_DB_SITE.Value, masterEntity.NUMDATA_EU_DB_ID.Value, masterEntity.NUMDATA_EU_TYPE_CODE.Value, reportNode);
                if (eu != null)
                {
                    entity.NUMDATA_EU_DB_SITE = eu.EU_DB_SITE;
                    entity.NUMDATA_EU_DB_ID = eu.EU_DB_ID;
                    entity.NUMDATA_EU_TYPE_CODE = eu.EU_TYPE_CODE;
                }
            }
            entity.NUMDATA_PST_SC_DB_SITE = null;
            entity.NUMDATA_PST_SC_DB_ID = null;
            entity.NUMDATA_PST_SC_TYPE_CODE = null;
            if (masterEntity.NUMDATA_PST_SC_DB_SITE != null)
            {
                var sc = LocatePostScale(masterEntity.NUMDATA_PST_SC_DB_SITE.Value, masterEntity.NUMDATA_PST_SC_DB_ID.Value, masterEntity.NUMDATA_PST_SC_TYPE_CODE.Value, reportNode);
                if (sc != null)
                {
                    entity.NUMDATA_PST_SC_DB_SITE = sc.PST_SC_DB_SITE;
                    entity.NUMDATA_PST_SC_DB_ID = sc.PST_SC_DB_ID;
                    entity.NUMDATA_PST_SC_TYPE_CODE = sc.PST_SC_TYPE_CODE;
                }
            }
            entity.NUMDATA_DEFAULT = masterEntity.NUMDATA_DEFAULT;
            entity.NUMDATA_PROMPT = masterEntity.NUMDATA_PROMPT;
            entity.DUAL_CHANNEL_KEY = BuildDualKey(parent, masterEntity.DUAL_CHANNEL_KEY);
            if (masterEntity.COLLECTION_SCHEDULE != null)
            {
                entity.COLLECTION_SCHEDULE = LocateCollectionSchedule(entity, masterEntity.COLLECTION_SCHEDULE, reportNode);
            }
            else
            {
                entity.COLLECTION_SCHEDULE = null;
            }
            if (masterEntity.CC_ID != null)
            {
                var cc = LocateCollectionCriteria(entity, (int)masterEntity.CC_ID, reportNode);
                if (cc != null)
                {
                    entity.CC_ID = cc.CC_ID;
                }
            }
            else
            {
                entity.CC_ID = null;
            }
            entity.SE_ACTIVE = masterEntity.SE_ACTIVE;
            entity.AVEVALUE_DURATION_MS = masterEntity.AVEVALUE_DURATION_MS;
            if (masterEntity.ONBOARD_COLLECTION_CRITERIA != null)
            {
                entity.ONBOARD_COLLECTION_CRITERIA = Locate(masterEntity.ONBOARD_COLLECTION_CRITERIA, reportNode);
            }
            else
            {
                entity.ONBOARD_COLLECTION_CRITERIA = null;
            }            
            if (masterEntity.WOHV_CRITERIA != null)
            {
                entity.WOHV_CRITERIA = Locate(masterEntity.WOHV_CRITERIA, reportNode);
            }
            else
            {
                entity.WOHV_CRITERIA = null;
            }
            entity.QS_REC_TYPE = masterEntity.QS_REC_TYPE;
            entity.QS_RECS_TO_KEEP_SECS = masterEntity.QS_RECS_TO_KEEP_SECS;
            if (masterEntity.ENG_UNIT_TYPE != null)
            {
                entity.ENG_UNIT_TYPE = Locate(masterEntity.ENG_UNIT_TYPE, reportNode);
            }
            else
            {
                entity.ENG_UNIT_TYPE = null;
            }            
            entity.QS_CHECK_RANGE = masterEntity.QS_CHECK_RANGE;
            entity.QS_MIN_RANGE = masterEntity.QS_MIN_RANGE;
            entity.QS_MAX_RANGE = masterEntity.QS_MAX_RANGE;
            entity.MODBUS_VB_ID = null;
            if (masterEntity.MODBUS_VB_ID != null)
            {
                var mbvb = LocateModBus(entity, (int)masterEntity.MODBUS_VB_ID, reportNode);
                if (mbvb != null)
                {
                    entity.MODBUS_VB_ID = mbvb.MODBUS_VB_ID;
                }
            }
            entity.UNIT_FAMILY = masterEntity.UNIT_FAMILY;
            entity.XMLFIELD = masterEntity.XMLFIELD;            
            entity.MASTER_SLAVE_TYPE = 2;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;


            // add the entity to the list of updated items.
            _UpdatedItems.Add(entity);


            // copy over ref items...
            if (masterEntity.PARAMSET != null)
            {
                entity.PARAMSET = Update(entity, masterEntity.PARAMSET, reportNode);
            }
            else
            {
                entity.PARAMSET = null;
            }
            if (entity.SENSOR == null)
            {
                if (masterEntity.SENSOR != null)
                {
                    entity.SENSOR = Locate(masterEntity.SENSOR, reportNode);
                }
                else
                {
                    entity.SENSOR = null;
                }
            }

            // copy over a set of list items...
            int site = entity.MEAS_LOC_SITE;
            int id = entity.MEAS_LOC_ID;
            int seqno = entity.ORDERING_SEQ;
            List<ALARM_BAND> target = _DALIF.DAL.ALARM_BAND.Where(x => x.MEAS_LOC_SITE == site && x.MEAS_LOC_ID == id && x.SE_ORDERING_SEQ == seqno).ToList();
            List<ALARM_BAND> source = LocateAlarmBandList(masterEntity.MEAS_LOC_SITE, masterEntity.MEAS_LOC_ID, masterEntity.ORDERING_SEQ, reportNode);
            CompareLists(entity, target, source, reportNode);


            if (!isNew && !entity.NUM_DATA_ALARM.IsLoaded)
            {
                entity.NUM_DATA_ALARM.Load();
            }
            List<NUM_DATA_ALARM> na_target = entity.NUM_DATA_ALARM.ToList();
            List<NUM_DATA_ALARM> na_source = masterEntity.NUM_DATA_ALARM.ToList();
            CompareLists(entity, na_target, na_source, reportNode);

            site = entity.MEAS_LOC_SITE;
            id = entity.MEAS_LOC_ID;
            seqno = entity.ORDERING_SEQ;
            List<MLOC_ALARM_ENV> targetEnv = _DALIF.DAL.MLOC_ALARM_ENV.Where(x => x.MEAS_LOC_SITE == site && x.MEAS_LOC_ID == id && x.SE_ORDERING_SEQ == seqno).ToList();
            List<MLOC_ALARM_ENV> sourceEnv = LocateAlarmEventList(masterEntity.MEAS_LOC_SITE, masterEntity.MEAS_LOC_ID, masterEntity.ORDERING_SEQ, reportNode);
            CompareLists(entity, targetEnv, sourceEnv, reportNode);

            return entity;
        }
    }
}
