/*
 * Merges master entities into local entities for the online configuration. Each private Update
 * overload takes a parent, a local entity (null when no local match exists) and the matching
 * master entity. It creates the local entity if needed, copies the master's fields onto it, adds
 * it to _UpdatedItems and returns it. Each overload also writes a node into the XML report and
 * passes the resulting child node on, so nested Locate and CompareLists calls report beneath it.
 * Shared state includes the HashLocate map from masters to local entities, the _Options merge
 * flags, and _vbCollection, whose OnlineSN, Description and Address can override master values for
 * VB and VB_ONLINE_CAPS.
 */
using System;
using System.Data.Objects.DataClasses;
#region Beyond CodeGen Zone
using System.Linq;
using Telveria.Ascent.DAL;
using Telveria.Common.Log;
using Telveria.Common.INI;
#endregion Beyond CodeGen Zone

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        #region Beyond CodeGen Zone

        #region Public Config Merge
        //SCHEDULE_ENTRY
        //
        private MLOC_ALARM_ENV Update(SCHEDULE_ENTRY parent, MLOC_ALARM_ENV entity, MLOC_ALARM_ENV masterEntity, MyXmlNode reportNode)
        {
            // NewEntity is passed to Report so the report entry can distinguish a created entity
            // from a merged one.
            Boolean NewEntity = false;
            Boolean UpdateFields = false;
            // A null entity means no local match for the master exists, so a new MLOC_ALARM_ENV is
            // built and keyed from the parent schedule entry.
            if (entity == null)
            {
                entity = new MLOC_ALARM_ENV();
                // MEAS_LOCATION is copied onto the new entity below. When the navigation is null
                // and its EntityReference has not been loaded yet, Load fetches it, so the new
                // entity is linked to the stored location object rather than to null. If it is
                // already loaded and still null, no second query is made.
                if (parent.MEAS_LOCATION == null && !parent.MEAS_LOCATIONReference.IsLoaded)
                {
                    parent.MEAS_LOCATIONReference.Load();
                }

                entity.MEAS_LOCATION = parent.MEAS_LOCATION;
                // The site, location id and the parent's ORDERING_SEQ (stored as SE_ORDERING_SEQ)
                // are copied so the new row carries the same schedule entry key as its parent.
                entity.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                entity.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                entity.SE_ORDERING_SEQ = parent.ORDERING_SEQ;
                // ORDERING_SEQ comes from GenID on the data layer. The cast needs _DALIF to be an
                // AscentDALCore at runtime, otherwise an InvalidCastException is thrown.
                entity.ORDERING_SEQ = ((AscentDALCore)_DALIF).GenID(entity);

                UpdateFields = true;
                NewEntity = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                // The flag test is true whenever the UpdateAllFields bit is set in _Options,
                // whatever other bits are set alongside it.
                UpdateFields = true;
            }

            // Only the first local entity mapped to a given master is registered; later calls for
            // the same master leave the existing mapping in place.
            if (HashLocate(masterEntity) == null)
            {
                // Register the master entity for later lookups
                HashLocateAdd(masterEntity, entity);
            }

            // Report returns the node for this entity, and from here on reportNode points at that
            // child node, so the Locate calls below record their results beneath it.
            reportNode = Report(reportNode, entity, masterEntity, NewEntity);

            // A referenced master ALARM_TYPE is resolved through Locate to its local counterpart,
            // while a null master reference clears the local one, so the local side mirrors
            // whether the master has a reference.
            if (masterEntity.ALARM_TYPE != null)
            {
                entity.ALARM_TYPE = Locate(masterEntity.ALARM_TYPE, reportNode);
            }
            else
            {
                entity.ALARM_TYPE = null;
            }

            // REF_UNIT_TYPE follows the same locate-or-clear rule as ALARM_TYPE.
            if (masterEntity.REF_UNIT_TYPE != null)
            {
                entity.REF_UNIT_TYPE = Locate(masterEntity.REF_UNIT_TYPE, reportNode);
            }
            else
            {
                entity.REF_UNIT_TYPE = null;
            }
        
            // These data fields are copied straight from the master on every call, for new and
            // existing entities alike.
            entity.DEMOD = masterEntity.DEMOD;
            entity.FREQ_OR_ORDER = masterEntity.FREQ_OR_ORDER;
            entity.MIN_IN_HZ_OR_ORD = masterEntity.MIN_IN_HZ_OR_ORD;
            entity.MAX_IN_HZ_OR_ORD = masterEntity.MAX_IN_HZ_OR_ORD;
            entity.NUMBER_OF_POINTS = masterEntity.NUMBER_OF_POINTS;
            entity.ENVELOPE_DATA = masterEntity.ENVELOPE_DATA;
            entity.CHECK_TIME_DATA = masterEntity.CHECK_TIME_DATA;
            entity.CONV_FREQ_DATA = masterEntity.CONV_FREQ_DATA;
            entity.DATATYPE = masterEntity.DATATYPE;

            // Marks the entity with slave type 2 and a master id prefixed by S; for a master whose
            // MASTER_ID is 17 the entity gets S17.
            entity.MASTER_SLAVE_TYPE = 2;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;
            // The entity is queued before ALARM_GEN is resolved, but the reference is set on the
            // same object afterwards, so the queued item carries it.
            _UpdatedItems.Add(entity);
            
            // ALARM_GEN is resolved last, with the same locate-or-clear rule.
            if (masterEntity.ALARM_GEN != null)
            {
                entity.ALARM_GEN = Locate(masterEntity.ALARM_GEN, reportNode);
            }
            else
            {
                entity.ALARM_GEN = null;
            }
            // Returns the new entity when none was passed in, otherwise the caller's entity
            // updated in place.
            return entity;
        }

        //SITE
        //
        private VB Update(SITE parent, VB entity, VB masterEntity, MyXmlNode reportNode)
        {
            // Logs the master's description at the start of each VB merge.
            LLog.Info(this, "Update vb.Description = \"" + masterEntity.DESCRIPTION + "\"");

            Boolean NewEntity = false;
            Boolean UpdateFields = false;
            if (entity == null)
            {
                // The serial number of a new VB is chosen once here; an existing VB keeps the
                // serial it already has.
                entity = new VB();
				
				// if the sn in the vb profile from the vb is set don't overwrite it
				// with the sn is the master profile.
				// 8.25.2015
				// each vb is netting the profile imbedded in the vb and
				// the vb profiles imbedded in the dds. the dds master
				// profiles that are associated to each vb is netting 
				// differently twice.
				// the first one the sn from the vb carries over, the second time
				// the sn number is changed to 0 - vb master profile sn, this results in
				// two vb profiles in ascent that are close duplications
				//
				// do same for description - 9/8/15
				//
				if (_vbCollection.OnlineSN != masterEntity.VB_SERIAL_NUMBER && _vbCollection.OnlineSN != 0) {
					// The online collection's serial wins only when it is non-zero and differs
					// from the master's: OnlineSN 1234 with master serial 0 gives 1234, while
					// OnlineSN 0, or OnlineSN equal to the master's serial, gives the master's
					// serial.
					entity.VB_SERIAL_NUMBER = _vbCollection.OnlineSN;
                } else {
					entity.VB_SERIAL_NUMBER = masterEntity.VB_SERIAL_NUMBER;
				}
                UpdateFields = true;
                NewEntity = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                UpdateFields = true;
            }

			// This is the same test as for the serial, but it runs for new and existing VBs alike.
			// On each merge the description and address come from _vbCollection when OnlineSN is
			// non-zero and differs from the master serial, and from the master otherwise.
			if (_vbCollection.OnlineSN != masterEntity.VB_SERIAL_NUMBER && _vbCollection.OnlineSN != 0) {
				entity.DESCRIPTION = _vbCollection.Description;
				entity.ADDRESS = _vbCollection.Address;
            } else {
				entity.DESCRIPTION = masterEntity.DESCRIPTION;
				entity.ADDRESS = masterEntity.ADDRESS;
			}
			
			// The VB writes its report node itself rather than through Report. A new VB reports
			// its own description, which may be the online one, with status Add. An existing VB
			// reports the master's description as Name, both hash keys, status Merged, and its own
			// description under Merge.
			if (NewEntity) {
	            reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", entity.DESCRIPTION);
                reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
				reportNode.Add("Status","Add");
			} else {
	            // Both branches replace reportNode with the VB's child node, which the SENSOR
	            // lookup and every CompareLists call below write into.
	            reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", masterEntity.DESCRIPTION);
                reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
                reportNode.Add("Child", MasterCollectionBuilder.buildHashKey(entity));
				reportNode.Add("Status","Merged");
				reportNode.Add("Merge",entity.DESCRIPTION);
            }
		
            // From here every hardware, table-size, timing and wireless field is copied from the
            // master on each call, whether the VB is new or existing.
            entity.VB_TYPE = masterEntity.VB_TYPE;
            entity.PROFLASH_VERSION = masterEntity.PROFLASH_VERSION;
            entity.VBPROFILE_SITE = null; // it is orphan
            // Both profile link fields are cleared on every merge, not only for new VBs.
            entity.VBPROFILE_ID = null;
            entity.ROUTE_ID = masterEntity.ROUTE_ID;
            entity.NOTES = masterEntity.NOTES;
            entity.FIRMWARE_MAJOR = masterEntity.FIRMWARE_MAJOR;
            entity.FIRMWARE_MINOR = masterEntity.FIRMWARE_MINOR;
            entity.HARDWARE_VERSION = masterEntity.HARDWARE_VERSION;
            entity.PROTOCOL_VERSION_MAJOR = masterEntity.PROTOCOL_VERSION_MAJOR;

            entity.MODULE_SERIAL=masterEntity.MODULE_SERIAL;
            entity.MMS_HW_ID=masterEntity.MMS_HW_ID;
            entity.MMS_MEMBANKS=masterEntity.MMS_MEMBANKS;
            entity.MAX_PACKET=masterEntity.MAX_PACKET;
            entity.MOD_MEMSIZE=masterEntity.MOD_MEMSIZE;

            entity.FOLDER_SIZE=masterEntity.FOLDER_SIZE;

            entity.MACH_ENTRIES=masterEntity.MACH_ENTRIES;
            entity.MACH_STR_LEN=masterEntity.MACH_STR_LEN;
            entity.MACH_SIZE=masterEntity.MACH_SIZE;

            entity.POINT_ENTRIES=masterEntity.POINT_ENTRIES;
            entity.POINT_STR_LEN=masterEntity.POINT_STR_LEN;
            entity.POINT_SIZE=masterEntity.POINT_SIZE;
            entity.AXIS_ENTRIES=masterEntity.AXIS_ENTRIES;
            entity.AXIS_STR_LEN=masterEntity.AXIS_STR_LEN;
            entity.AXIS_SIZE=masterEntity.AXIS_SIZE;

            entity.NOTE_STR_ENTRIES=masterEntity.NOTE_STR_ENTRIES;
            entity.NOTE_STR_LEN=masterEntity.NOTE_STR_LEN;
            entity.NOTE_STR_SIZE=masterEntity.NOTE_STR_SIZE;
            entity.NOTE_PTR_ENTRIES=masterEntity.NOTE_PTR_ENTRIES;
            entity.NOTE_PTR_SIZE=masterEntity.NOTE_PTR_SIZE;

            entity.SCHEDULE_ENTRIES=masterEntity.SCHEDULE_ENTRIES;
            entity.SCHEDULE_SIZE=masterEntity.SCHEDULE_SIZE;

            entity.PSET_ENTRIES=masterEntity.PSET_ENTRIES;
            entity.PSET_STR_SIZE=masterEntity.PSET_STR_SIZE;
            entity.PSET_SIZE=masterEntity.PSET_SIZE;

            entity.SENSOR_ENTRIES=masterEntity.SENSOR_ENTRIES;
            entity.SENSOR_STR_LEN=masterEntity.SENSOR_STR_LEN;
            entity.SENSOR_SIZE=masterEntity.SENSOR_SIZE;

            entity.ROUTE_ENTRIES=masterEntity.ROUTE_ENTRIES;
            entity.ROUTE_SIZE=masterEntity.ROUTE_SIZE;

            entity.DUAL_CH_ENTRIES=masterEntity.DUAL_CH_ENTRIES;
            entity.DUAL_CH_SIZE=masterEntity.DUAL_CH_SIZE;

            entity.ROUTE_ENTRIES=masterEntity.ROUTE_ENTRIES;
            entity.ROUTE_SIZE=masterEntity.ROUTE_SIZE;

            entity.PARAM_ID_STR_LEN=masterEntity.PARAM_ID_STR_LEN;
            entity.LOCATION_ID_STR_LEN=masterEntity.LOCATION_ID_STR_LEN;
            entity.FOLDER_ID_STR_LEN=masterEntity.FOLDER_ID_STR_LEN;
            entity.ROUTE_ID_STR_LEN=masterEntity.ROUTE_ID_STR_LEN;            
            entity.POINTS_PER_MACHINE=masterEntity.POINTS_PER_MACHINE;

            entity.HR_DELTA=masterEntity.HR_DELTA;
            entity.DEFAULT_CHANNEL=masterEntity.DEFAULT_CHANNEL;
            entity.SENS_MAX=masterEntity.SENS_MAX;
            entity.SENS_MIN=masterEntity.SENS_MIN;
            entity.BAUD_RATE=masterEntity.BAUD_RATE;
            entity.SUPPORTS_FMIN=masterEntity.SUPPORTS_FMIN;
            entity.SUPPORTS_ORDERS=masterEntity.SUPPORTS_ORDERS;
            entity.SUPPORTS_STATISTICS=masterEntity.SUPPORTS_STATISTICS;
            entity.TACHO_IMPLIES_PHASE=masterEntity.TACHO_IMPLIES_PHASE;

            entity.CONNECT_TIMEOUT=masterEntity.CONNECT_TIMEOUT;
            entity.PACKET_LATENCY=masterEntity.PACKET_LATENCY;
            entity.PREAMBLE_LATENCY=masterEntity.PREAMBLE_LATENCY;
            entity.BETWEEN_CHARS_TIMEOUT=masterEntity.BETWEEN_CHARS_TIMEOUT;
            entity.LINK_SPEED=masterEntity.LINK_SPEED;

            entity.ONLINE_HEADER_VERSION=masterEntity.ONLINE_HEADER_VERSION;
            entity.ONLINE_DATA_PROTOCOL=masterEntity.ONLINE_DATA_PROTOCOL;
            entity.CONNECTION_TYPE=masterEntity.CONNECTION_TYPE;
            entity.DEVICE_ID=masterEntity.DEVICE_ID;
            entity.SS_VB_SERIAL_NUMBER=masterEntity.SS_VB_SERIAL_NUMBER;

            entity.SS_LQI=masterEntity.SS_LQI;
            entity.SS_MAC_ADDRESS=masterEntity.SS_MAC_ADDRESS;
            entity.SS_SLEEP_TIMER=masterEntity.SS_SLEEP_TIMER;
            entity.SS_SETTLING_TIME=masterEntity.SS_SETTLING_TIME;
            entity.SS_WATCHDOG_RESET_COUNT=masterEntity.SS_WATCHDOG_RESET_COUNT;
            entity.SS_SENSOR_VOLTAGE=masterEntity.SS_SENSOR_VOLTAGE;
            entity.SS_CALIBRATION_STATUS=masterEntity.SS_CALIBRATION_STATUS;

            entity.BSTN_DEVICE_ID=masterEntity.BSTN_DEVICE_ID;
            entity.BSTN_PAN_ID=masterEntity.BSTN_PAN_ID;
            entity.BSTN_FIRMWARE_MAJOR_ID=masterEntity.BSTN_FIRMWARE_MAJOR_ID;
            entity.BSTN_FIRMWARE_MINOR_ID=masterEntity.BSTN_FIRMWARE_MINOR_ID;
            entity.BSTN_VERSION_DATE=masterEntity.BSTN_VERSION_DATE;
            entity.BSTN_MIN_LQI=masterEntity.BSTN_MIN_LQI;
            entity.ONLINE_ENABLE_QUICKSCAN=masterEntity.ONLINE_ENABLE_QUICKSCAN;
            entity.ONLINE_ENABLE_SCHEDULED=masterEntity.ONLINE_ENABLE_SCHEDULED;
            entity.ONLINE_ENABLE_WISS_PASSTHROUGH=masterEntity.ONLINE_ENABLE_WISS_PASSTHROUGH;
            entity.ONLINE_ENABLE_WOHV=masterEntity.ONLINE_ENABLE_WOHV;

            entity.ONLINE_ENABLED=masterEntity.ONLINE_ENABLED;
            entity.RF_CHANNEL=masterEntity.RF_CHANNEL;
            entity.ONLINE_OFFLINE_ENABLED=masterEntity.ONLINE_OFFLINE_ENABLED;
            entity.ONLINE_OFFLINE_INTERVAL=masterEntity.ONLINE_OFFLINE_INTERVAL;
            entity.ONLINE_OFFLINE_SENTOK=masterEntity.ONLINE_OFFLINE_SENTOK;                    
            entity.COMMS_LOST=masterEntity.COMMS_LOST;

            // The VB is queued before SENSOR and the child lists are merged; those later steps
            // change the same queued object.
            _UpdatedItems.Add(entity);

            // A master SENSOR is resolved to its local counterpart under this VB's report node,
            // and a master with no sensor clears the local one.
            if (masterEntity.SENSOR != null)
            {
                entity.SENSOR = Locate(masterEntity.SENSOR, reportNode);
            }
            else
            {
                entity.SENSOR = null;
            }

            // An existing VB first loads each child collection from the store if it is not loaded
            // yet, so the comparison sees its stored rows. A new VB has no stored rows, so the
            // load is skipped and its collections start empty.
            if(!NewEntity && !entity.DFMAX_IN_VB.IsLoaded){
                entity.DFMAX_IN_VB.Load();
            }
            // ToList copies both sides into separate lists, so CompareLists works on fixed
            // snapshots rather than on the live entity collections.
            var entityDfmaxList = entity.DFMAX_IN_VB.ToList();
            var masterDfmaxList = masterEntity.DFMAX_IN_VB.ToList();
            // CompareLists receives the VB as parent, both snapshots and the VB's report node. The
            // same load, snapshot and compare sequence repeats for each of the eight child
            // collections in this method.
            CompareLists(entity, entityDfmaxList, masterDfmaxList, reportNode);

            if(!NewEntity && !entity.DMAX_IN_VB.IsLoaded){
                entity.DMAX_IN_VB.Load();
            }
            var entityDmaxList = entity.DMAX_IN_VB.ToList();
            var masterDmaxList = masterEntity.DMAX_IN_VB.ToList();
            CompareLists(entity, entityDmaxList, masterDmaxList, reportNode);

            if(!NewEntity && !entity.DMIN_IN_VB.IsLoaded){
                entity.DMIN_IN_VB.Load();
            }
            var entityDminList = entity.DMIN_IN_VB.ToList();
            var masterDminList = masterEntity.DMIN_IN_VB.ToList();
            CompareLists(entity, entityDminList, masterDminList, reportNode);

            if(!NewEntity && !entity.FFT_SIZE_IN_VB.IsLoaded){
                entity.FFT_SIZE_IN_VB.Load();
            }
            var entityFftSizeList = entity.FFT_SIZE_IN_VB.ToList();
            var masterFftSizeList = masterEntity.FFT_SIZE_IN_VB.ToList();
            CompareLists(entity, entityFftSizeList, masterFftSizeList, reportNode);

            if(!NewEntity && !entity.FMAX_IN_VB.IsLoaded){
                entity.FMAX_IN_VB.Load();
            }
            var entityFmaxList = entity.FMAX_IN_VB.ToList();
            var masterFmaxList = masterEntity.FMAX_IN_VB.ToList();
            CompareLists(entity, entityFmaxList, masterFmaxList, reportNode);

            // Channel, relay and tach lists follow the same pattern as the range tables above.
            if(!NewEntity && !entity.ONLINE_CHANNEL.IsLoaded){
                entity.ONLINE_CHANNEL.Load();
            }
            var entityChannelList = entity.ONLINE_CHANNEL.ToList();
            var masterChannelList = masterEntity.ONLINE_CHANNEL.ToList();
            CompareLists(entity, entityChannelList, masterChannelList, reportNode);

            if(!NewEntity && !entity.ONLINE_RELAY.IsLoaded){
                entity.ONLINE_RELAY.Load();
            }
            var entityRelayList = entity.ONLINE_RELAY.ToList();
            var masterRelayList = masterEntity.ONLINE_RELAY.ToList();
            CompareLists(entity, entityRelayList, masterRelayList, reportNode);

            if(!NewEntity && !entity.ONLINE_TACH.IsLoaded){
                entity.ONLINE_TACH.Load();
            }
            var entityTachList = entity.ONLINE_TACH.ToList();
            var masterTachList = masterEntity.ONLINE_TACH.ToList();
            CompareLists(entity, entityTachList, masterTachList, reportNode);

            // Returns the new VB when none was passed in, otherwise the caller's VB updated in
            // place.
            return entity;
        }

        //VB
        //
        private VB_ONLINE_CAPS Update(VB parent, VB_ONLINE_CAPS entity, VB_ONLINE_CAPS masterEntity, MyXmlNode reportNode)
        {
            Boolean NewEntity = false;
            Boolean UpdateFields = false;
            if (entity == null)
            {
                // A new capability record takes its serial number by the same rule as a new VB, so
                // the two agree when OnlineSN overrides the master serial. No parent link is set
                // here, and this overload makes no HashLocate registration.
                entity = new VB_ONLINE_CAPS();

				if (_vbCollection.OnlineSN != masterEntity.VB_SERIAL_NUMBER && _vbCollection.OnlineSN != 0) {
					entity.VB_SERIAL_NUMBER = _vbCollection.OnlineSN;
                } else {
					entity.VB_SERIAL_NUMBER = masterEntity.VB_SERIAL_NUMBER;
				}
                UpdateFields = true;
                NewEntity = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                UpdateFields = true;
            }

            reportNode = Report(reportNode, entity, masterEntity, NewEntity);

            // All capability fields are overwritten from the master on each call, for new and
            // existing records alike.
            entity.DATA_CHANNELS = masterEntity.DATA_CHANNELS;
            entity.TACH_CHANNELS = masterEntity.TACH_CHANNELS;
            entity.LED_BLOCKS = masterEntity.LED_BLOCKS;
            entity.DATA_MEMORY = masterEntity.DATA_MEMORY;
            entity.REAL_TIME_CLOCK = masterEntity.REAL_TIME_CLOCK;
            entity.MAX_FFT_LINES_DCH = masterEntity.MAX_FFT_LINES_DCH;
            entity.MAX_FFT_LINES = masterEntity.MAX_FFT_LINES;
            entity.MAX_FFT_LINES_DCH_COMPLEX = masterEntity.MAX_FFT_LINES_DCH_COMPLEX;
            entity.MAX_FFT_LINES_COMPLEX = masterEntity.MAX_FFT_LINES_COMPLEX;
            entity.RPM_ONLY_SUPPORTED = masterEntity.RPM_ONLY_SUPPORTED;
            entity.MODBUS_SUPPORTED = masterEntity.MODBUS_SUPPORTED;
            entity.BASEBAND_TIME_SUPPORTED = masterEntity.BASEBAND_TIME_SUPPORTED;
            entity.BASEBAND_FFT_SUPPORTED = masterEntity.BASEBAND_FFT_SUPPORTED;
            entity.DEMOD_TIME_SUPPORTED = masterEntity.DEMOD_TIME_SUPPORTED;
            entity.DEMOD_FFT_SUPPORTED = masterEntity.DEMOD_FFT_SUPPORTED;
            entity.SIX_PACK_SUPPORTED = masterEntity.SIX_PACK_SUPPORTED;
            entity.AVERAGE_VALUE_SUPPORTED = masterEntity.AVERAGE_VALUE_SUPPORTED;
            entity.WIN_HANNING_SUPPORTED = masterEntity.WIN_HANNING_SUPPORTED;
            entity.WIN_RECT_SUPPORTED = masterEntity.WIN_RECT_SUPPORTED;
            entity.WIN_FLAT_TOP_SUPPORTED = masterEntity.WIN_FLAT_TOP_SUPPORTED;
            entity.WIN_BLACKMAN_SUPPORTED = masterEntity.WIN_BLACKMAN_SUPPORTED;
            entity.MAX_SAMPLES = masterEntity.MAX_SAMPLES;
            entity.MAX_SAMPLES_DUAL_CHANNEL = masterEntity.MAX_SAMPLES_DUAL_CHANNEL;
            entity.PT_ORIGINAL_SUPPORTED = masterEntity.PT_ORIGINAL_SUPPORTED;
            entity.PT_SQ_ENV_SUPPORTED = masterEntity.PT_SQ_ENV_SUPPORTED;
            entity.PT_ENV_4_SUPPORTED = masterEntity.PT_ENV_4_SUPPORTED;
            entity.PT_ENV_8_SUPPORTED = masterEntity.PT_ENV_8_SUPPORTED;
            entity.PT_PEAKVUE_SUPPORTED = masterEntity.PT_PEAKVUE_SUPPORTED;
            entity.AVE_LINEAR_SUPPORTED = masterEntity.AVE_LINEAR_SUPPORTED;
            entity.AVE_EXP_SUPPORTED = masterEntity.AVE_EXP_SUPPORTED;
            entity.AVE_PEAKHOLD_SUPPORTED = masterEntity.AVE_PEAKHOLD_SUPPORTED;
            entity.AVE_POWER2_SUPPORTED = masterEntity.AVE_POWER2_SUPPORTED;
            entity.MAX_AVERAGES = masterEntity.MAX_AVERAGES;
            entity.SINGLE_CHANNEL_ONLY = masterEntity.SINGLE_CHANNEL_ONLY;
            entity.DUAL_CHANNEL = masterEntity.DUAL_CHANNEL;
            entity.AUTO_SETTLE_DETECT = masterEntity.AUTO_SETTLE_DETECT;
            entity.CHANNEL_RANGE_MODES = masterEntity.CHANNEL_RANGE_MODES;
            entity.MAX_INTEGRATORS = masterEntity.MAX_INTEGRATORS;
            entity.MAX_DIFFERENTIATORS = masterEntity.MAX_DIFFERENTIATORS;
            entity.WIPORT_SUPPORTED = masterEntity.WIPORT_SUPPORTED;
            entity.ZENER_SUPPORTED = masterEntity.ZENER_SUPPORTED;
            entity.SDCARD_SUPPORTED = masterEntity.SDCARD_SUPPORTED;
            entity.BASE_STATION_SUPPORTED = masterEntity.BASE_STATION_SUPPORTED;
            entity.FOUR_TWENTY_SUPPORTED = masterEntity.FOUR_TWENTY_SUPPORTED;
            entity.SS_Z_AXIS_SUPPORTED = masterEntity.SS_Z_AXIS_SUPPORTED;
            entity.SS_H_AXIS_SUPPORTED = masterEntity.SS_H_AXIS_SUPPORTED;
            entity.SS_WOHV_SUPPORTED = masterEntity.SS_WOHV_SUPPORTED;
            entity.SS_DEMOD_SUPPORTED = masterEntity.SS_DEMOD_SUPPORTED;
            entity.SS_LQI = masterEntity.SS_LQI;
            entity.TOTAL_PROCESSING_CHANNELS = masterEntity.TOTAL_PROCESSING_CHANNELS;
            entity.TOTAL_DISPLAY_CHANNELS = masterEntity.TOTAL_DISPLAY_CHANNELS;
            entity.SIXPACK_MAX_FFT_LINES = masterEntity.SIXPACK_MAX_FFT_LINES;
            entity.ORDER_TRACKED_SUPPORTED = masterEntity.ORDER_TRACKED_SUPPORTED;
            entity.OFFLINE_MODE_SUPPORTED = masterEntity.OFFLINE_MODE_SUPPORTED;
            entity.OT_MAX_FFT_LINES = masterEntity.OT_MAX_FFT_LINES;
            entity.OT_MAX_FFT_LINES_DCH = masterEntity.OT_MAX_FFT_LINES_DCH;
            entity.OT_MAX_FFT_LINES_COMPLEX = masterEntity.OT_MAX_FFT_LINES_COMPLEX;
            entity.OT_MAX_FFT_LINES_DCH_COMPLEX = masterEntity.OT_MAX_FFT_LINES_DCH_COMPLEX;
            entity.OT_MAX_FMAX = masterEntity.OT_MAX_FMAX;

            _UpdatedItems.Add(entity);

            return entity;
        }

        //VB
        //
        private DFMAX_IN_VB Update(VB parent, DFMAX_IN_VB entity, DFMAX_IN_VB masterEntity, MyXmlNode reportNode)
        {
            Boolean NewEntity = false;
            Boolean UpdateFields = false;
            if (entity == null)
            {
                entity = new DFMAX_IN_VB();

                // A new row is attached to the parent VB and takes the parent's serial number, so
                // it matches that VB even when the serial came from OnlineSN rather than from the
                // master.
                entity.VB = parent;
                entity.VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER;
                // DMAX_INDEX and DFMAX_INDEX are set only at creation; an existing row keeps its
                // indexes, and only FMAX_CODE is refreshed below.
                entity.DMAX_INDEX = masterEntity.DMAX_INDEX;
                entity.DFMAX_INDEX = masterEntity.DFMAX_INDEX;
                UpdateFields = true;
                NewEntity = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
            {
                UpdateFields = true;
            }

            // As in the alarm overload, only the first local row for a given master is registered.
            if (HashLocate(masterEntity) == null)
            {
                // Register the master entity for later lookups
                HashLocateAdd(masterEntity, entity);
            }

            // Report's returned node becomes reportNode, matching the other overloads.
            reportNode = Report(reportNode, entity, masterEntity, NewEntity);

            // FMAX_CODE is the only field copied from the master on every call.
            entity.FMAX_CODE = masterEntity.FMAX_CODE;

            _UpdatedItems.Add(entity);

            return entity;
        }
        #endregion Public Config Merge

		#endregion Beyond CodeGen
    }
}
