/*
 * Keeps master/slave templates and their bookkeeping in a local Ascent database whose path is
 * given at construction. The settings blob on the MASTER_ENTITY row with MASTER_ID 0 holds an XML
 * registry of masters and their slaves; the XML helpers load it, edit it and save it back while
 * holding a static lock. Folders and machines are marked master or slave through MASTER_SLAVE_TYPE
 * and MASTER_ID, and ClearMasterID resets that marking down the whole measurement tree. Template
 * collections are written to and read from files, and applied, reported or built through
 * MasterCollectionUpdater and MasterCollectionBuilder, whose progress events are re-raised here.
 * Failures are caught, passed to LastError and turned into a null, false or 0 result.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Drawing;
using System.Drawing.Imaging;

using Telveria.Common.Log;
using Telveria.Common.Data;
using Telveria.Common.INI;
using Telveria.Common.IO;
using Telveria.Common.UI;
using Telveria.Common.CRC;
using Telveria.Common.Defines;
using Telveria.Ascent.DAL;

namespace Telveria.MasterEntity
{
	/// <summary>
	/// Errors are not thrown to callers: every public method catches, records the error through the
	/// inherited LastError overloads and returns a failure value instead.
	/// </summary>
	public class MasterEntityAPI : StdError, IMasterEntity
	{
		/// <summary>
		/// Written as the first field of every template file; CvtFromFile only knows how to read
		/// the layout that follows 0x0001.
		/// </summary>
		const ushort _vbtFileVersion = 0x0001;

		/// <summary>
		/// Path handed to each AscentDALIF opened by the methods below; while it is null,
		/// CheckLocal throws.
		/// </summary>
		string _LocalDatabaseFile;
		/// <summary>
		/// Static, so one lock is shared by all instances in the process; it keeps each load,
		/// modify and save of the settings XML from interleaving with another thread's, which would
		/// otherwise drop one of the two edits.
		/// </summary>
		static object _INILock = new object();

		/// <summary>
		/// Private, so an instance can only be made with a database path.
		/// </summary>
		private MasterEntityAPI() { }
		public MasterEntityAPI(string localDatabaseFile)
		{
			_LocalDatabaseFile = localDatabaseFile;
		}

		public string LocalDatabaseFile
		{
			get { return _LocalDatabaseFile; }
			set { _LocalDatabaseFile = value; }
		}

		/// <summary>
		/// The exception it throws lands in the calling method's catch and becomes a LastError
		/// entry plus a failure result.
		/// </summary>
		void CheckLocal()
		{
			if (_LocalDatabaseFile == null) {
				throw new Exception("Local Database has NOT been setup");
			}
		}

		/// <summary>
		/// Reads the raw settings blob from the MASTER_ENTITY row with MASTER_ID 0. When that row
		/// does not exist an empty array is returned, so LoadINI parses an empty stream; the column
		/// value itself is returned as stored, which is why callers still test for null.
		/// </summary>
		byte[] SettingsGet(AscentDALIF DALIF)
		{
			LLog.Trace(this, "FN Call: SettingsGet(AscentDALIF)");

			// Get settings
			var tmpQ = (from x in DALIF.DAL.MASTER_ENTITY
						where x.MASTER_ID == 0
						select x);
			var X = tmpQ.ToList();
			if (X.Count == 0) {
				return new byte[0];
			}

			return X[0].SETTINGS;
		}

		/// <summary>
		/// Writes the blob to the MASTER_ENTITY row with MASTER_ID 0, creating that row in memory
		/// first when the query finds none, and hands it to DALIF.Update to persist.
		/// </summary>
		void SettingsSet(AscentDALIF DALIF, byte[] value)
		{
			LLog.Trace(this, "FN Call: SettingsGet(AscentDALIF, byte[])");

			// Get settings
			var tmpQ = (from x in DALIF.DAL.MASTER_ENTITY
						where x.MASTER_ID == 0
						select x);
			var X = tmpQ.ToList();

			MASTER_ENTITY tmp;
			if (X.Count == 0) {
				tmp = MASTER_ENTITY.CreateMASTER_ENTITY(0);
			} else {
				tmp = X[0];
			}

			// Save settings
			tmp.SETTINGS = value;
			DALIF.Update(tmp);
		}

		/// <summary>
		/// Turns the stored settings blob into an XmlIni; null or empty data gives an INI built
		/// from an empty stream. The stream is closed straight after construction, so the XmlIni
		/// has to have read everything it needs by then.
		/// </summary>
		XmlIni LoadINI(AscentDALIF DALIF) {
			LLog.Trace(this, "FN Call: LoadINI(AscentDALIF)");

			// Load INI
			MemoryStream stream;
			byte[] data = SettingsGet(DALIF);
			if (data != null) {
				stream = new MemoryStream(data);
			} else {
				stream = new MemoryStream();
			}

			XmlIni INI = new XmlIni(stream, false);
			stream.Close();
			return INI;
		}

		/// <summary>
		/// Serialises the INI into memory and stores the bytes through SettingsSet, replacing the
		/// previous blob as a whole.
		/// </summary>
		void SaveINI(AscentDALIF DALIF, XmlIni ini)
		{
			LLog.Trace(this, "FN Call: SaveINI(AscentDALIF, XmlINI)");

			// Save INI
			MemoryStream stream = new MemoryStream();
			ini.Save(stream, true, false);
			SettingsSet(DALIF, stream.ToArray());
			stream.Dispose();
		}

		/// <summary>
		/// Finds a master entry among the children of the MasterEntity node by a case-insensitive
		/// label match; the first match wins and null means not found.
		/// </summary>
		MyXmlNode Masters(XmlIni ini, string masterID)
		{
			LLog.Trace(this, "FN Call: Masters(XmlINI, \"" + masterID + "\")");
			List<MyXmlNode> nodes = ini["MasterEntity"].Nodes;
			for (int i = 0, size = nodes.Count; i < size; i++) {
				if (String.Compare(nodes[i].Label, masterID, true) == 0) {
					return nodes[i];
				}
			}
			return null;
		}

		#region Remove master INFO
		/// <summary>
		/// Takes the given machines and everything hanging off them out of master/slave mode.
		/// Objects are collected level by level (machines, points, measurement locations, schedule
		/// entries, then their paramsets, collection criteria, alarms, modbus entries, gears,
		/// bearings and fault frequencies), each has MASTER_SLAVE_TYPE set to 0 and MASTER_ID set
		/// to null, and all of them are saved with one Update call at the end. Paramsets, modbus
		/// entries and collection criteria can be shared with other schedule entries, so they are
		/// only cleared when the checks further down allow it.
		/// </summary>
		void ClearMasterID(AscentDALIF DALIF, List<MACHINE> machineList)
		{
			if(machineList != null) {
				LLog.Trace(this, "FN Call: ClearMasterID(AscentDALIF, List<MACHINE>[" + machineList.Count + "])");
			} else {
				LLog.Trace(this, "FN Call: ClearMasterID(AscentDALIF, List<MACHINE>[<null>])");
			}

			// Ok we have a set of machines - lets turn off master mode on all
			// Master Slave type
			// 0 = Not a master or slave
			// 1 = Master
			// 2 = Slave

			#region Clear Machine
			// Get the list of Machine modules to remove
			List<EntityObject> updateList = new List<EntityObject>();

			// Clear machine details
			int numOfMachines = machineList.Count;
			// Value 0 in the mapping above; a point or measurement location already at this value
			// is skipped together with everything below it.
			int notMast = 0;
			List<POINT> pointModList = new List<POINT>();
			// Every machine in the list is cleared unconditionally, whatever its current type.
			for (int i = 0; i < numOfMachines; i++) {
				LLog.Info(this, "Machine to Clear: Name=\"" + machineList[i].NAME + "\"");
				machineList[i].MASTER_SLAVE_TYPE = notMast;
				machineList[i].MASTER_ID = null;
				updateList.Add(machineList[i]);

				// Get measurement locations
				if (!machineList[i].POINT.IsLoaded) {
					machineList[i].POINT.Load();
				}

				// Get the list of points
				var tmpM = from x in machineList[i].POINT
						   where x.MASTER_SLAVE_TYPE != notMast || x.MASTER_SLAVE_TYPE==null
						   select x;
				// Only points that are still master, slave or unset are queued, so the later loops
				// touch only the subtrees that actually carry a marking.
				pointModList.AddRange(tmpM);
			}

			// Clear point details
			List<MEAS_LOCATION> measModList = new List<MEAS_LOCATION>();
			List<GEAR_ON_POINT> goprList = new List<GEAR_ON_POINT>();
			List<REB_ON_POINT> ropList = new List<REB_ON_POINT>();
			List<FAULT_FREQ> fList = new List<FAULT_FREQ>();
			// numOfMachines is reused as the loop count for each list in turn; from here on it
			// holds the number of points.
			numOfMachines = pointModList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				pointModList[i].MASTER_SLAVE_TYPE = notMast;
				pointModList[i].MASTER_ID = null;
				updateList.Add(pointModList[i]);

				// Get measurement locations
				if (!pointModList[i].MEAS_LOCATION.IsLoaded) {
					pointModList[i].MEAS_LOCATION.Load();
				}

				// Get the list of measurement locations
				var tmpM = from x in pointModList[i].MEAS_LOCATION
						   where x.MASTER_SLAVE_TYPE != notMast || x.MASTER_SLAVE_TYPE==null
						   select x;
				// Measurement locations are filtered the same way as points.
				measModList.AddRange(tmpM);

				// Get the GOPR, ROP, & F lists aswell
				// NB: Reloading the list is a waste of time, as this information
				//     should be gathered on most (if not all) measurment points
				if (!pointModList[i].GEAR_ON_POINT.IsLoaded) {
					pointModList[i].GEAR_ON_POINT.Load();
				}
				// Gear, bearing and fault-frequency rows are taken from every queued point without
				// a type filter and are cleared unconditionally near the end.
				goprList.AddRange(pointModList[i].GEAR_ON_POINT.ToList());
				if (!pointModList[i].REB_ON_POINT.IsLoaded) {
					pointModList[i].REB_ON_POINT.Load();
				}
				ropList.AddRange(pointModList[i].REB_ON_POINT.ToList());
				if (!pointModList[i].FAULT_FREQ.IsLoaded) {
					pointModList[i].FAULT_FREQ.Load();
				}
				fList.AddRange(pointModList[i].FAULT_FREQ.ToList());
			}

			// Clear any schedule entries on each MeasLocation
			List<SCHEDULE_ENTRY> schdModList = new List<SCHEDULE_ENTRY>();
			// Every schedule entry of a queued measurement location is taken, whatever its type.
			numOfMachines = measModList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				measModList[i].MASTER_SLAVE_TYPE = 0;
				measModList[i].MASTER_ID = null;
				updateList.Add(measModList[i]);

				// Get Schedule entries
				if (!measModList[i].SCHEDULE_ENTRY.IsLoaded) {
					measModList[i].SCHEDULE_ENTRY.Load();
				}
				schdModList.AddRange(measModList[i].SCHEDULE_ENTRY.ToList());
			}

			// Clear Paramsets On The Schedule Entries
			Hashtable schdModListHash = new Hashtable();
			List<PARAMSET> paraModList = new List<PARAMSET>();
			List<COLLECTION_CRITERIA> ccModList = new List<COLLECTION_CRITERIA>();
			List<NUM_DATA_ALARM> ndModList = new List<NUM_DATA_ALARM>();
			List<ALARM_BAND> abModList = new List<ALARM_BAND>();
			List<MLOC_SPA_ALRM_RG> spaModList = new List<MLOC_SPA_ALRM_RG>();
			List<MLOC_ALARM_ENV> aeModList = new List<MLOC_ALARM_ENV>();
			List<MODBUS_VB> modbusModList = new List<MODBUS_VB>();
			numOfMachines = schdModList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				// Hashtable.Add throws on a key that is already present, so each schedule entry
				// must appear only once in schdModList.
				schdModListHash.Add(schdModList[i], schdModList[i]);
				schdModList[i].MASTER_SLAVE_TYPE = 0;
				schdModList[i].MASTER_ID = null;
				// Releases a dual-channel pairing: everything from " [C]" onward is replaced. For
				// example "Pump A [C] 2" gives IndexOf = 6, Substring(0, 6) = "Pump A", and the
				// stored key becomes "Pump A - free".
				if (schdModList[i].DUAL_CHANNEL_KEY != null && schdModList[i].DUAL_CHANNEL_KEY.IndexOf(" [C]") != -1) {
					int endPos = schdModList[i].DUAL_CHANNEL_KEY.IndexOf(" [C]");
					schdModList[i].DUAL_CHANNEL_KEY = schdModList[i].DUAL_CHANNEL_KEY.Substring(0, endPos) + " - free";
				}
				updateList.Add(schdModList[i]);

				// Get Paramsets
				if (!schdModList[i].PARAMSETReference.IsLoaded) {
					schdModList[i].PARAMSETReference.Load();
				}
				// Not every schedule entry has a paramset. Entries that share one each add it, so
				// the same object can appear in paraModList more than once.
				if (schdModList[i].PARAMSET!=null) {
					paraModList.Add(schdModList[i].PARAMSET);
				}

				// Get Collection Criterias
				if (schdModList[i].CC_ID != null) {
					int ccID = (int)schdModList[i].CC_ID;
					var tmpCCQ = (from x in DALIF.DAL.COLLECTION_CRITERIA
								  where x.CC_ID == ccID
								  select x);
					ccModList.AddRange(tmpCCQ.ToList());
				}

				// Clear Num_Data_Alarms
				if (!schdModList[i].NUM_DATA_ALARM.IsLoaded) {
					schdModList[i].NUM_DATA_ALARM.Load();
				}
				ndModList.AddRange(schdModList[i].NUM_DATA_ALARM.ToList());

				// Clear Modbus
				if (schdModList[i].MODBUS_VB_ID != null) {
					int mbVBID = (int)schdModList[i].MODBUS_VB_ID;
					var tmpMod =(from x in DALIF.DAL.MODBUS_VB
						   where x.MODBUS_VB_ID == mbVBID
						   select x);
					modbusModList.AddRange(tmpMod.ToList());
				}

				// Clear Alarm Bands
				#region Alarm Bands
				int MEASLOCSITE = schdModList[i].MEAS_LOC_SITE;
				int MEASLOCID = schdModList[i].MEAS_LOC_ID;
				int ORDSEQ = schdModList[i].ORDERING_SEQ;
				var tmpAlrmBand = (from x in DALIF.DAL.ALARM_BAND
									  where x.MEAS_LOC_SITE == MEASLOCSITE
									  && x.MEAS_LOC_ID == MEASLOCID
									  && x.SE_ORDERING_SEQ == ORDSEQ
									  select x);
				abModList.AddRange(tmpAlrmBand.ToList());
				#endregion
				// Clear SPA Bands
				var tmpSpaAlrm = (from x in DALIF.DAL.MLOC_ALARM_ENV
								  where x.MEAS_LOC_SITE == MEASLOCSITE
								  && x.MEAS_LOC_ID == MEASLOCID
								  && x.SE_ORDERING_SEQ == ORDSEQ
								  select x);
				aeModList.AddRange(tmpSpaAlrm.ToList());
			}

			// Clear Paramsets The Schedule Entry
			numOfMachines = paraModList.Count;
			// A paramset is cleared only if every schedule entry using it is either in the set
			// being cleared or already at type 0. For example, one paramset shared by entry A (in
			// the set) and entry B (outside, type 2) keeps its marking because B still depends on
			// it.
			for (int i = 0; i < numOfMachines; i++) {
				if (!paraModList[i].SCHEDULE_ENTRY.IsLoaded) {
					paraModList[i].SCHEDULE_ENTRY.Load();
				}
				List<SCHEDULE_ENTRY> schEntryGroup = paraModList[i].SCHEDULE_ENTRY.ToList();

				int schEntCount = schEntryGroup.Count;
				// Reset for each paramset; one blocking entry is enough to keep that paramset
				// marked.
				bool clearPI = true;
				for (int j = 0; j < schEntCount; j++) {
					if (!schdModListHash.Contains(schEntryGroup[j])) {
						if (schEntryGroup[j].MASTER_SLAVE_TYPE != notMast) {
							clearPI = false;
						}
					}
				}

				if (clearPI) {
					paraModList[i].MASTER_SLAVE_TYPE = 0;
					paraModList[i].MASTER_ID = null;
					updateList.Add(paraModList[i]);
				}
			}

			// Clear Modbus
			numOfMachines = modbusModList.Count;
			// Same rule as for paramsets, but the entries sharing a modbus row are found by
			// querying SCHEDULE_ENTRY on MODBUS_VB_ID rather than through a navigation property.
			for (int i = 0; i < numOfMachines; i++) {
				bool clearMod = true;

				{	// Select all schedule entries
					int id = modbusModList[i].MODBUS_VB_ID;
					var tmpSE = (from x in DALIF.DAL.SCHEDULE_ENTRY
								 where x.MODBUS_VB_ID == id
								 select x);

					List<SCHEDULE_ENTRY> schEntryGroup = tmpSE.ToList();
					clearMod = true;
					for (int j = 0, cnt=schEntryGroup.Count; j < cnt; j++) {
						if (!schdModListHash.Contains(schEntryGroup[j])) {
							if (schEntryGroup[j].MASTER_SLAVE_TYPE != 0) {
								clearMod = false;
							}
						}
					}
				}

				if (clearMod) {
					modbusModList[i].MASTER_SLAVE_TYPE = 0;
					modbusModList[i].MASTER_ID = null;
					updateList.Add(modbusModList[i]);
				}
			}


			// Clear Collection Criteria
			numOfMachines = ccModList.Count;
			// A stricter rule than for paramsets: the criteria is cleared only when every schedule
			// entry using it is in the set being cleared. An outside entry blocks it even if that
			// entry's type is already 0.
			for (int i = 0; i < numOfMachines; i++) {
				// Select all schedule entries
				int ccID = ccModList[i].CC_ID;
				var tmpSE = (from x in DALIF.DAL.SCHEDULE_ENTRY
							 where x.CC_ID == ccID
							 select x);
				List<SCHEDULE_ENTRY> schEntryGroup = tmpSE.ToList();
				int schEntCount = schEntryGroup.Count;
				bool clearSE=true;
				for (int j = 0; j < schEntCount; j++) {
					if (!schdModListHash.Contains(schEntryGroup[j])) {
						clearSE = false;
					}
				}
				if (clearSE) {
					ccModList[i].MASTER_SLAVE_TYPE = 0;
					ccModList[i].MASTER_ID = null;
					updateList.Add(ccModList[i]);
				}
			}

			// Clear NUM_DATA_ALARM
			numOfMachines = ndModList.Count;
			// Numeric data alarms belong to a single schedule entry and are cleared without a
			// sharing check.
			for (int i = 0; i < numOfMachines; i++) {
				ndModList[i].MASTER_SLAVE_TYPE = 0;
				ndModList[i].MASTER_ID = null;
				updateList.Add(ndModList[i]);
			}

			// Clear Alarm Bands
			numOfMachines = abModList.Count;
			// Each alarm band is cleared and its SPA alarm ranges are queued for the next loop, so
			// this loop must run before the SPA range loop.
			for (int i = 0; i < numOfMachines; i++) {
				abModList[i].MASTER_SLAVE_TYPE = 0;
				abModList[i].MASTER_ID = null;
				updateList.Add(abModList[i]);

				// Clear SPA Ranges
				if (!abModList[i].MLOC_SPA_ALRM_RG.IsLoaded) {
					abModList[i].MLOC_SPA_ALRM_RG.Load();
				}
				spaModList.AddRange(abModList[i].MLOC_SPA_ALRM_RG);
			}

			// Clear SPA Ranges
			numOfMachines = spaModList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				spaModList[i].MASTER_SLAVE_TYPE = 0;
				spaModList[i].MASTER_ID = null;
				updateList.Add(spaModList[i]);
			}
			// Clear SPA Envrionment
			numOfMachines = aeModList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				aeModList[i].MASTER_SLAVE_TYPE = 0;
				aeModList[i].MASTER_ID = null;
				updateList.Add(aeModList[i]);
			}

			// Clear Gears/PRs/Cylinders
			numOfMachines = goprList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				goprList[i].MASTER_SLAVE_TYPE = 0;
				goprList[i].MASTER_ID = null;
				updateList.Add(goprList[i]);
			}
			numOfMachines = ropList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				ropList[i].MASTER_SLAVE_TYPE = 0;
				ropList[i].MASTER_ID = null;
				updateList.Add(ropList[i]);
			}
			numOfMachines = fList.Count;
			for (int i = 0; i < numOfMachines; i++) {
				fList[i].MASTER_SLAVE_TYPE = 0;
				fList[i].MASTER_ID = null;
				updateList.Add(fList[i]);
			}


			// Save back to the database
			DALIF.Update(updateList);
			// Called after the single batched Update, so the notification follows the state that
			// has already been saved.
			DALIF.InformAscentOfChange();
			#endregion
		}
		#endregion

		/// <summary>
		/// Passes the error of each failed-slave entry, in list order, to the single-error
		/// LastError overload.
		/// </summary>
		protected void LastError(MEFailedSlaveDetails[] list)
		{
			if(list != null) {
				LLog.Trace(this, "FN Call: LastError(MEFailedSlaveDetails[" + list.Length + "])");
			} else {
				LLog.Trace(this, "FN Call: LastError(MEFailedSlaveDetails[<null>])");
			}

			int size = list.Count();
			for (int i = 0; i < size; i++) {
				LastError(list[i].Error);
			}
		}

		public event EventCallBack<string> MachineChange;
		/// <summary>
		/// Re-raises the current updater's MachineChange event to this object's subscribers;
		/// nothing happens when no one is subscribed.
		/// </summary>
		void CallMachineChange(string machineName)
		{
			if (MachineChange != null) {
				MachineChange(machineName);
			}
		}
		public event EventCallBack<int> SavingData;
		/// <summary>
		/// Re-raises the updater's SavingData event; the public methods below also call it directly
		/// with NumberOfMachinesBuilt just before they save.
		/// </summary>
		void CallSavingData(int numberOfMachines)
		{
			if (SavingData != null) {
				SavingData(numberOfMachines);
			}
		}


		/// <summary>
		/// Subscribes this object's relays to a freshly created updater. Each public method builds
		/// its own updater, so subscribers here see the progress of whichever operation is running.
		/// </summary>
		void RegisterEvents(MasterCollectionUpdater update)
		{
			update.MachineChange += CallMachineChange;
			update.SavingData += CallSavingData;
		}

		/// <summary>
		/// Writes a template file in this order: format version, ServiceVersion, DatabaseVersion,
		/// MasterID, MasterName, the length of binData as an int, then the raw binData bytes.
		/// CvtFromFile reads the fields back in exactly this order, so the two methods must be
		/// changed together. FileMode.Create replaces any existing file, and the finally block
		/// closes the stream on both the success path and the failure path.
		/// </summary>
		public bool CvtToFile(string vbtFile, MEMasterCollection mCollection)
		{
			LLog.Trace(this, "FN Call: CvtToFile(\"" + vbtFile + "\", MEMasterCollection)");
			LLog.Info(this, "Building Template File : \"" + vbtFile + "\"");

			SlipStream stream=null;
			try {
				stream = new SlipStream(vbtFile, FileMode.Create);
				StreamDataCvt.EncodeData(_vbtFileVersion, stream);

				// Service
				StreamDataCvt.EncodeData(mCollection.ServiceVersion, stream);

				// Database
				StreamDataCvt.EncodeData(mCollection.DatabaseVersion, stream);

				// Master ID
				StreamDataCvt.EncodeData(mCollection.MasterID, stream);

				// Master Name
				StreamDataCvt.EncodeData(mCollection.MasterName, stream);

				// Save Binary data
				int size = mCollection.binData.Length;
				StreamDataCvt.EncodeData(size, stream);
				stream.Write(mCollection.binData, 0, mCollection.binData.Length);

				return true;
			} catch (Exception ex) {
				LastError(ex);
			} finally {
				if (stream != null) {
					stream.Close();
				}
			}

			return false;
		}

		/// <summary>
		/// Reads a template file written by CvtToFile. Only version 0x0001 is parsed; any other
		/// version is reported as VersionMissmatch with the number in hex (0x0002 appears as "02")
		/// and null is returned.
		/// </summary>
		public MEMasterCollection CvtFromFile(string vbtFile)
		{
			LLog.Trace(this, "FN Call: CvtFromFile(\"" + vbtFile + "\")");
			LLog.Info(this, "Loading Template File : \"" + vbtFile + "\"");

			SlipStream stream = null;
			try {
				MEMasterCollection mCollection = new MEMasterCollection();
				stream = new SlipStream(vbtFile, FileMode.Open);

				ushort fileVersion = StreamDataCvt.DecodeUShort(stream);
				switch (fileVersion) {
					case 0x0001:
						// Service
						mCollection.ServiceVersion = StreamDataCvt.DecodeString(stream);
						// Database
						mCollection.DatabaseVersion = StreamDataCvt.DecodeInt(stream);
						// Master ID
						mCollection.MasterID = StreamDataCvt.DecodeString(stream);
						// Master Name
						mCollection.MasterName = StreamDataCvt.DecodeString(stream);

						// The stored length sizes the buffer, and the remaining bytes of the file
						// are read into it as the binary body.
						int size = StreamDataCvt.DecodeInt(stream);
						mCollection.binData = new byte[size];
						stream.Read(mCollection.binData, 0, size);

						return mCollection;
				}

				LastError(MEErrorType.VersionMissmatch, "Unsupported Template Version (" + fileVersion.ToString("X2") + ")", fileVersion.ToString());
			} catch (Exception ex) {
				LastError(ex);
			} finally {
				if (stream != null) {
					stream.Close();
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the settings blob as UTF-8 text. A missing MASTER_ENTITY row yields an empty
		/// string, because SettingsGet(DALIF) returns an empty array; null means the stored value
		/// was null or the call failed.
		/// </summary>
		public string SettingsGet()
		{
			LLog.Trace(this, "FN Call: SettingsGet()");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					byte[] data = SettingsGet(DALIF);
					if (data != null) {
						return Encoding.UTF8.GetString(data);
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Stores the given text as UTF-8 in the MASTER_ENTITY row with MASTER_ID 0, creating that
		/// row if needed. A null xml makes GetBytes throw, so the call returns false.
		/// </summary>
		public bool SettingsSet(string xml)
		{
			if(xml != null) {
				LLog.Trace(this, "FN Call: SettingsSet(xml[" + xml.Length + "])");
			} else {
				LLog.Trace(this, "FN Call: SettingsSet(xml[<null>])");
			}

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = (from x in DALIF.DAL.MASTER_ENTITY
								where x.MASTER_ID == 0
								select x);
					var X = tmpQ.ToList();
					MASTER_ENTITY tmp = (X.Count == 0) ? MASTER_ENTITY.CreateMASTER_ENTITY(0) : X[0];
					tmp.SETTINGS = Encoding.UTF8.GetBytes(xml);
					DALIF.Update(tmp);
					return true;
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		#region Master/Slave XML INI Functions
		/// <summary>
		/// Reconciles the XML master registry with the machines marked as master (type 1) in the
		/// database and returns the reconciled list. Both lists are sorted and then merged in step,
		/// comparing GUIDs without regard to case. A GUID found in both keeps its INI entry but
		/// takes the name and reference from the database; a GUID only in the database is added to
		/// the INI; a GUID only in the INI is removed. For example, database {A, C} and INI {A, B}
		/// give A matched, B removed and C added, so the result is [A, C].
		/// </summary>
		public MEMasterSlaveInformation[] XMLGetMasters(string siteGUID)
		{
			LLog.Trace(this, "FN Call: XMLGetMasters()");

			try {
				CheckLocal();

				// The merge calls XMLAddMaster and XMLRemoveMaster, which take _INILock again. The
				// lock is re-entrant on the same thread, so this is allowed, and each of those
				// calls loads and saves the INI on its own; the ini loaded here is only read.
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					List<MEMasterSlaveInformation> info = new List<MEMasterSlaveInformation>();

					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						List<MyXmlNode> nodes = ini["MasterEntity"].Nodes;

						// Load master from INI file
						List<MEMasterSlaveInformation> iniMasters = new List<MEMasterSlaveInformation>();
						if (nodes != null) {
							for (int i = 0; i < nodes.Count; i++) {
								MEMasterSlaveInformation tmpInfo = new MEMasterSlaveInformation();
								tmpInfo.MasterName = nodes[i]["MasterName"].Value;
								tmpInfo.ReferenceName = nodes[i]["ReferenceName"].Value;
								tmpInfo.SiteGuid = nodes[i]["Site"].Value;
								tmpInfo.GUID = nodes[i].Label;
								iniMasters.Add(tmpInfo);
							}
						}

						// Load Master list from database
						List<MEMasterSlaveInformation> databaseMasters = new List<MEMasterSlaveInformation>();
						int key = 1;	// MASTER
						var tmpQ = (from x in DALIF.DAL.MACHINE
									where x.MASTER_SLAVE_TYPE == key
									select x);
						List<MACHINE> machineList = tmpQ.ToList();
						for (int i = 0; i < machineList.Count; i++) {
							MEMasterSlaveInformation tmpInfo = new MEMasterSlaveInformation();
							tmpInfo.MasterName = machineList[i].MASTER_NAME;
							// Loads the machine's folder so the reference name can take the form
							// "folder - machine".
							if (!machineList[i].VBPROFILEReference.IsLoaded) {
								machineList[i].VBPROFILEReference.Load();
							}
							// If the folder is missing, the exception falls through to the bare
							// machine name.
							try {
								tmpInfo.ReferenceName = machineList[i].VBPROFILE.NAME + " - " + machineList[i].NAME;
							} catch {
								tmpInfo.ReferenceName = machineList[i].NAME;
							}
							tmpInfo.SiteGuid = siteGUID;
							tmpInfo.GUID = machineList[i].MASTER_ID;
							databaseMasters.Add(tmpInfo);
						}
						// The merge only pairs matching entries if Comparison sorts both lists in
						// the same order as the case-insensitive GUID comparison used inside the
						// loop.
						databaseMasters.Sort(MEMasterSlaveInformation.Comparison);
						iniMasters.Sort(MEMasterSlaveInformation.Comparison);

						// Merge lists
						int indexA, indexB;
						indexA = indexB = 0;
						for (; indexA < databaseMasters.Count && indexB < iniMasters.Count;) {
							int result = String.Compare(databaseMasters[indexA].GUID, iniMasters[indexB].GUID, true);
							if (result == 0) {
								// MATCHED
								iniMasters[indexB].ReferenceName = databaseMasters[indexA].ReferenceName;
								iniMasters[indexB].MasterName = databaseMasters[indexA].MasterName;
								// A site already stored in the INI wins; the siteGUID passed in is
								// used only when none was stored.
								if (iniMasters[indexB].SiteGuid == null) {
									iniMasters[indexB].SiteGuid = databaseMasters[indexA].SiteGuid;
								}
								XMLAddMaster(iniMasters[indexB]);
								info.Add(iniMasters[indexB]);

								// Done
								indexA++;
								indexB++;
							} else if (result < 0) {
								// New Masters from database
								XMLAddMaster(databaseMasters[indexA]);
								info.Add(databaseMasters[indexA]);
								indexA++;
							} else {
								XMLRemoveMaster(iniMasters[indexB].GUID);
								indexB++;
							}
						}
						// INI masters left over once the database list is exhausted have no master
						// machine and are dropped.
						for (; indexB < iniMasters.Count; ) {
							XMLRemoveMaster(iniMasters[indexB].GUID);
							indexB++;
						}
						// Add remain items
						for (; indexA < databaseMasters.Count; indexA++) {
							XMLAddMaster(databaseMasters[indexA]);
							info.Add(databaseMasters[indexA]);
						}
					}

					return info.ToArray();
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Looks up one master in the XML registry by a case-insensitive label match. When a
		/// machine carries the same MASTER_ID, its MASTER_NAME replaces the name stored in the INI.
		/// Returns null with InvalidTemplate when the label is not found.
		/// </summary>
		public MEMasterSlaveInformation XMLGetMaster(string masterID)
		{
			LLog.Trace(this, "FN Call: XMLGetMasters(\"" + masterID + "\")");

			try {
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						List<MyXmlNode> nodes = ini["MasterEntity"].Nodes;
						if (nodes != null) {
							for (int i=0, size=nodes.Count; i<size;i++) {
								if (String.Compare(masterID, nodes[i].Label, true) == 0) {
									MEMasterSlaveInformation info = new MEMasterSlaveInformation();
									info.MasterName = nodes[i]["MasterName"].Value;
									info.ReferenceName = nodes[i]["ReferenceName"].Value;
									info.SiteGuid = nodes[i]["Site"].Value;
									info.GUID = nodes[i].Label;

									var tmpQ = (from x in DALIF.DAL.MACHINE
												where x.MASTER_ID == info.GUID
												select x);

									if (tmpQ.Count() > 0) {
										MACHINE m = tmpQ.ToArray()[0];
										info.MasterName = m.MASTER_NAME;
									}
									return info;
								}
							}
						}
						LastError(MEErrorType.InvalidTemplate, "Failed to locate Template", masterID);
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Lists the slave entries under a master. An unknown master gives an empty array with no
		/// error recorded; null is returned only when an exception occurs.
		/// </summary>
		public MEMasterSlaveInformation[] XMLGetSlaves(string masterID)
		{
			LLog.Trace(this, "FN Call: XMLGetSlaves(\"" + masterID + "\")");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					List<MEMasterSlaveInformation> info = new List<MEMasterSlaveInformation>();

					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						MyXmlNode master = Masters(ini, masterID);

						// Load master from INI file
						if (master != null) {
							List<MyXmlNode> nodes = master["Slave"].Nodes;

							for (int i = 0, size = nodes.Count; i < size; i++) {
								MEMasterSlaveInformation tmpInfo = new MEMasterSlaveInformation();
								tmpInfo.MasterName = nodes[i]["MasterName"].Value;
								tmpInfo.ReferenceName = nodes[i]["ReferenceName"].Value;
								tmpInfo.SiteGuid = nodes[i]["Site"].Value;
								tmpInfo.GUID = nodes[i].Label;
								info.Add(tmpInfo);
							}
						}
					}

					return info.ToArray();
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Finds one slave under one master by case-insensitive label. It reports which level
		/// failed: "Failed to locate Child" or "Failed to locate Template".
		/// </summary>
		public MEMasterSlaveInformation XMLGetSlave(string masterID, string slave)
		{
			LLog.Trace(this, "FN Call: XMLGetSlave(\""+masterID+"\", \""+slave+"\")");

			try {
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						MyXmlNode master = Masters(ini, masterID);

						// Load master from INI file
						if (master != null) {
							List<MyXmlNode> nodes = master["Slave"].Nodes;
							for (int i = 0, size = nodes.Count; i < size; i++) {
								if (String.Compare(slave, nodes[i].Label, true) == 0) {
									MEMasterSlaveInformation tmpInfo = new MEMasterSlaveInformation();
									tmpInfo.MasterName = nodes[i]["MasterName"].Value;
									tmpInfo.ReferenceName = nodes[i]["ReferenceName"].Value;
									tmpInfo.SiteGuid = nodes[i]["Site"].Value;
									tmpInfo.GUID = nodes[i].Label;
									return tmpInfo;
								}
							}
							LastError(MEErrorType.InvalidTemplate, "Failed to locate Child", slave);
						} else {
							LastError(MEErrorType.InvalidTemplate, "Failed to locate Template", masterID);
						}
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Rewrites the stored ReferenceName of an existing master and saves the INI. It is used by
		/// MasterGetName to keep the registry in line with the current folder and machine names.
		/// </summary>
		bool XMLUpdateMaster(string masterID, string newRef)
		{
			LLog.Trace(this, "FN Call: XMLUpdateMaster(\"" + masterID + "\", \"" + newRef + "\")");

			try {
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						MyXmlNode master = Masters(ini, masterID);

						if(master != null) {
							ini["MasterEntity"][masterID]["ReferenceName"].Value = newRef;
							SaveINI(DALIF, ini);
							return true;
						}
						LastError(MEErrorType.InvalidTemplate, "Failed to locate Template", masterID);
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// Writes the slave's name, reference and site under its GUID label inside the master's
		/// Slave node, then saves the whole INI.
		/// </summary>
		public bool XMLAddSlave(string masterID, MEMasterSlaveInformation slaveID)
		{
			LLog.Trace(this, "FN Call: XMLAddSlave(\"" + masterID + "\", MEMasterSlaveInformation)");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						MyXmlNode master = Masters(ini, masterID);

						if (master != null) {
							master["Slave"][slaveID.GUID]["MasterName"].Value = slaveID.MasterName;
							master["Slave"][slaveID.GUID]["ReferenceName"].Value = slaveID.ReferenceName;
							master["Slave"][slaveID.GUID]["Site"].Value = slaveID.SiteGuid;

							SaveINI(DALIF, ini);
							return true;
						}
						LastError(MEErrorType.InvalidTemplate, "Failed to locate Template", masterID);
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// Writes or overwrites the master's three values under its GUID label and saves the INI.
		/// It then copies MasterName onto the first machine with that MASTER_ID, so the database
		/// and the registry show the same name.
		/// </summary>
		public bool XMLAddMaster(MEMasterSlaveInformation masterID)
		{
			LLog.Trace(this, "FN Call: XMLAddMaster(MEMasterSlaveInformation)");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);

						ini["MasterEntity"][masterID.GUID]["MasterName"].Value = masterID.MasterName;
						ini["MasterEntity"][masterID.GUID]["ReferenceName"].Value = masterID.ReferenceName;
						ini["MasterEntity"][masterID.GUID]["Site"].Value = masterID.SiteGuid;

						SaveINI(DALIF, ini);

						var tmpQ = (from x in DALIF.DAL.MACHINE
									where x.MASTER_ID == masterID.GUID
									select x);

						if (tmpQ.Count() > 0) {
							MACHINE m = tmpQ.ToArray()[0];
							m.MASTER_NAME = masterID.MasterName;
							DALIF.Add(m);
						}

						return true;
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// Removes the first slave whose label matches, without regard to case, and saves straight
		/// away; any later duplicates stay. If nothing matches, the INI is not saved.
		/// </summary>
		public bool XMLRemoveSlave(string masterID, string slaveID)
		{
			LLog.Trace(this, "FN Call: XMLRemoveSlave(\"" + masterID + "\", \"" + slaveID + "\")");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						MyXmlNode master = Masters(ini, masterID);

						if (master != null) {
							List<MyXmlNode> nodes = master["Slave"].Nodes;
							for (int i = 0, size = nodes.Count; i < size; i++) {
								if (String.Compare(nodes[i].Label, slaveID, true) == 0) {
									nodes.Remove(nodes[i]);
									SaveINI(DALIF, ini);
									return true;
								}
							}
							LastError(MEErrorType.InvalidChild, "Failed to locate Child", slaveID);
							
						} else {
							LastError(MEErrorType.InvalidTemplate, "Failed to locate Template", masterID);
						}
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// The GUID is first looked for as a top-level master; the first match is removed and
		/// saved. Otherwise every slave entry with that label under any master is removed, and the
		/// INI is saved only if at least one was found.
		/// </summary>
		public bool XMLRemoveMaster(string masterID)
		{
			LLog.Trace(this, "FN Call: XMLRemoveMaster(\"" + masterID + "\")");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						List<MyXmlNode> nodes = ini["MasterEntity"].Nodes;
						for (int i = 0, size = nodes.Count; i < size; i++) {
							if (String.Compare(nodes[i].Label, masterID, true) == 0) {
								nodes.Remove(nodes[i]);
								SaveINI(DALIF, ini);
								return true;
							}
						}

						// Check child nodes
						int count = 0;
						for (int i = 0, size = nodes.Count; i < size; i++) {
							MyXmlNode master = nodes[i];
							List<MyXmlNode> childs = master["Slave"].Nodes;

							for (int j = 0; j < childs.Count; j++) {
								if (String.Compare(childs[j].Label, masterID, true) == 0) {
									childs.Remove(childs[j]);
									// Stepping j back re-examines the slot that the removal
									// shifted down. For example, with children [X, X, Y], removing
									// X at j = 0 leaves [X, Y]; j becomes -1, the loop's j++
									// brings it back to 0, and the second X is checked too.
									count++; j--;
								}
							}
						}
						if (count > 0) {
							SaveINI(DALIF, ini);
							return true;
						}



						LastError(MEErrorType.InvalidTemplate, "Failed to locate Template", masterID);
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// Returns the first master whose Slave list contains the given label, using the name from
		/// the master machine in the database when one exists. Null with InvalidChild means no
		/// master lists that slave.
		/// </summary>
		public MEMasterSlaveInformation XMLLocateMasterID(string slaveID)
		{
			LLog.Trace(this, "FN Call: XMLLocateMasterID(\"" + slaveID + "\")");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					lock (_INILock) {
						XmlIni ini = LoadINI(DALIF);
						List<MyXmlNode> nodes = ini["MasterEntity"].Nodes;

						if (nodes != null) {
							for (int i = 0, size = nodes.Count; i < size; i++) {
								MEMasterSlaveInformation master = new MEMasterSlaveInformation();
								master.MasterName = nodes[i]["MasterName"].Value;
								master.ReferenceName = nodes[i]["ReferenceName"].Value;
								master.SiteGuid = nodes[i]["Site"].Value;
								master.GUID = nodes[i].Label;

								List<MyXmlNode> childs = nodes[i]["Slave"].Nodes;
								for (int j = 0, siz = childs.Count; j < siz; j++) {
									if (String.Compare(childs[j].Label, slaveID, true) == 0) {
										var tmpQ = (from x in DALIF.DAL.MACHINE
													where x.MASTER_ID == master.GUID
													select x);

										if (tmpQ.Count() > 0) {
											MACHINE m = tmpQ.ToArray()[0];
											master.MasterName = m.MASTER_NAME;

										}
										return master;
									}
								}
							}
						}

						LastError(MEErrorType.InvalidChild, "Failed to locate Child", slaveID);
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}
		#endregion

		#region Logging
		/// <summary>
		/// Appends one log row. The event's SiteGuid is stored in the SITE_NAME column, and
		/// LogGetAll maps it back the same way.
		/// </summary>
		public bool LogAdd(MEMasterLogEvent log)
		{
			LLog.Trace(this, "FN Call: LogAdd(MEMasterLogEvent)");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					MASTER_ENTITY_LOG mLog = new MASTER_ENTITY_LOG();
					mLog.GMT_EVENT = log.Date;
					mLog.SITE_ID = log.SiteID;
					mLog.SITE_NAME = log.SiteGuid;
					mLog.MESSAGE = log.Message;

					DALIF.Update(mLog);
					return true;
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// Returns every log row in the order the database yields them, with no sorting. The
		/// EntityKey travels along as Key, so a caller can pass it to DeleteEntityKey.
		/// </summary>
		public MEMasterLogEvent[] LogGetAll()
		{
			LLog.Trace(this, "FN Call: LogGetAll()");

			try {
				CheckLocal();
				// get logs from database
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = from x in DALIF.DAL.MASTER_ENTITY_LOG
							   select x;

					List<MASTER_ENTITY_LOG> mLogs = tmpQ.ToList();
					List<MEMasterLogEvent> logs = new List<MEMasterLogEvent>();
					int size = mLogs.Count;
					for (int i = 0; i < size; i++) {
						MEMasterLogEvent log = new MEMasterLogEvent();
						log.Key = mLogs[i].EntityKey;
						log.Date = mLogs[i].GMT_EVENT;
						log.SiteID = mLogs[i].SITE_ID;
						log.SiteGuid = mLogs[i].SITE_NAME;
						log.Message = mLogs[i].MESSAGE;
						logs.Add(log);
					}

					return logs.ToArray();
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}
		#endregion

		#region Screen Shot System
		/// <summary>
		/// Inserts or updates an image by exact name. The id (CRCID) is computed from the image
		/// bytes only when the row is first created. Replacing the data of an existing name keeps
		/// the old id, so ids stay stable for callers even though they no longer match the stored
		/// bytes.
		/// </summary>
		public int ImageAdd(string name, byte[] imageData)
		{
			if (imageData != null) {
				LLog.Trace(this, "FN Call: ImageAdd( \"" + name + "\", byte[" + imageData.Length + "] )");
			} else {
				LLog.Trace(this, "FN Call: ImageAdd( \"" + name + "\", byte[<null>] )");
			}

			try {
				CheckLocal();

				// get images from database
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = from x in DALIF.DAL.MASTER_ENTITY_IMAGES
							   where x.IMAGE_NAME == name
							   select x;
					var images = tmpQ.ToList();

					MASTER_ENTITY_IMAGES img;
					if (images.Count > 0) {
						// Update
						img = images[0];
					} else {
						// Create
						img = new MASTER_ENTITY_IMAGES();
						img.CRCID = (int)CRC32.GetCRC(imageData);
					}

					img.IMAGE_NAME = name;
					// Stored as local time text, for example "2020-01-31 14:05:09" under this
					// format.
					img.UPDATED = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					img.IMAGE = imageData;
					DALIF.Add(img);
					return img.CRCID;
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return 0;
		}

		/// <summary>
		/// Deletes every image row carrying this id; reports InvalidImage when there is none.
		/// </summary>
		public bool ImageDelete(int imageID)
		{
			LLog.Trace(this, "FN Call: ImageDelete( " + imageID + " )");

			try {
				CheckLocal();

				// get images from database
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = from x in DALIF.DAL.MASTER_ENTITY_IMAGES
							   where x.CRCID == imageID
							   select x;
					var images = tmpQ.ToList();

					if (images.Count > 0) {
						DALIF.Delete(images);
						return true;
					}
					LastError(MEErrorType.InvalidImage, "Unable to locate Image", imageID.ToString());
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return false;
		}

		/// <summary>
		/// When both width and height are positive, returns a PNG thumbnail built from the stored
		/// image; otherwise returns the stored bytes unchanged. For example, (0, 100) returns the
		/// original image.
		/// </summary>
		public byte[] ImageGet(int imageID, int width, int height)
		{
			LLog.Trace(this, "FN Call: ImageGet( " + imageID + ", " + width + ", " + height + " )");

			try {
				CheckLocal();

				// get images from database
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = from x in DALIF.DAL.MASTER_ENTITY_IMAGES
							   where x.CRCID == imageID
							   select x;
					var images = tmpQ.ToList();

					if (images.Count > 0) {
						if (width > 0 && height > 0) {
							// The Image made for the thumbnail is disposed as soon as its PNG
							// bytes have been taken.
							Image orig = images[0].IMAGE.MakeThumbnail(width, height);
							byte[] data = orig.GetImageData(ImageFormat.Png);
							orig.Dispose();
							return data;
						} else {
							return images[0].IMAGE;
						}
					}
					LastError(MEErrorType.InvalidImage, "Unable to locate Image", imageID.ToString());
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Lists all images sorted by name without regard to case, applying the same thumbnail rule
		/// as ImageGet to each one.
		/// </summary>
		public MEImageInfo[] ImageList(int width, int height)
		{
			LLog.Trace(this, "FN Call: ImageList( " + width + ", " + height + " )");

			try {
				CheckLocal();

				// get images from database
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					List<MEImageInfo> info = new List<MEImageInfo>();
					var tmpQ = from x in DALIF.DAL.MASTER_ENTITY_IMAGES
							   orderby x.IMAGE_NAME.ToLower()
							   select x;
					var images = tmpQ.ToList();
					
					MEImageInfo i;
					{
						int size = images.Count;
						for (int s = 0; s < size; s++) {
							i = new MEImageInfo();
							i.ImageID = images[s].CRCID;
							i.Name = images[s].IMAGE_NAME;
							if (width > 0 && height > 0) {
								Image orig = images[s].IMAGE.MakeThumbnail(width, height);
								i.ImageData = orig.GetImageData(ImageFormat.Png);
								orig.Dispose();
							} else {
								i.ImageData = images[s].IMAGE;
							}

							info.Add(i);
						}
					}

					return info.ToArray();
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}
		#endregion

		#region Online Default
		/// <summary>
		/// Makes sure a default online collection exists. If there is no VB with serial number
		/// 20000, the default data is taken from the embedded resource or, failing that, from the
		/// info file, which is first generated from the first VB_TYPE 1 device if the file is
		/// absent; the data is then applied through MasterCollectionUpdater and saved. If that VB
		/// already exists, a collection built from it is saved and written to the info file, but
		/// only when neither the resource nor the file is present.
		/// </summary>
		public void BuildDefaultOnline() 
		{
			LLog.Trace(this, "FN Call: BuildDefaultOnline()");

			try {
				string infoFile = "C:\\DefaultOnline.Info";
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var QvbDefault = (from x in DALIF.DAL.VB
									  where x.VB_SERIAL_NUMBER == 20000
									  select x);

					if (QvbDefault.Count() == 0) {
						// Create defaults
						byte[] data = MasterEntityUtil.GetResourceData("DefaultOnline.Info");
						if (data == null) {
							#region No data
							if (!File.Exists(infoFile)) {
								var Qvb = (from x in DALIF.DAL.VB
										   where x.VB_TYPE == 1
										   select x);

								List<VB> vbs = Qvb.ToList();
								if (vbs.Count > 0) {
									int vbSN = vbs[0].VB_SERIAL_NUMBER;

									MasterCollectionBuilder construct = new MasterCollectionBuilder(DALIF, vbSN);
									MEOnlineCollection onlineColl = construct.getOnlineDefault;
									File.WriteAllBytes(infoFile, onlineColl.binData);
								}
							}
							if (File.Exists(infoFile)) {
								data = File.ReadAllBytes(infoFile);
							}
							#endregion
						}

						if (data != null) {
							#region Build default
							// The data must deserialise to an MEOnlineCollectionList; anything
							// else throws InvalidCastException, which ends in the catch below.
							MEOnlineCollectionList clist = (MEOnlineCollectionList)MasterEntityUtil.Deserialize(data);

							MasterCollectionUpdater update = new MasterCollectionUpdater(DALIF);
							RegisterEvents(update);
							update.Start(clist);
							// Failed slaves are recorded, but the updated and deleted items are
							// still saved afterwards.
							LastError(update.FailedSlaveGuid.ToArray());
							// Save back to the database
							DALIF.Update(update.UpdatedItems);
							DALIF.Delete(update.DeletedItems);
							update.CleanUp();

							DALIF.InformAscentOfChange();
							#endregion
						}
					} else {
						byte[] data = MasterEntityUtil.GetResourceData("DefaultOnline.Info");
						if (data == null) {
							if (!File.Exists(infoFile)) {
								MasterCollectionBuilder construct = new MasterCollectionBuilder(DALIF, 20000);
								DALIF.Update(construct.UpdatedItems);
								DALIF.InformAscentOfChange();

								// Create backup
								MEOnlineCollection onlineColl = construct.OnlineCollectionList;
								File.WriteAllBytes(infoFile, onlineColl.binData);
							}
						}
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}
		}
		#endregion

		/// <summary>
		/// Lists the VB_TYPE 1 devices. The firmware fields are joined as major.minor, so 3 and 12
		/// give "3.12".
		/// </summary>
		public MEvbOnline[] vbOnlineGetList() 
		{
			LLog.Trace(this, "FN Call: vbOnlineGetList()");

			try {
				CheckLocal();

				List<MEvbOnline> info = new List<MEvbOnline>();
				using(AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = from x in DALIF.DAL.VB
							   where x.VB_TYPE == 1
							   select x;

					List<VB> vbs = tmpQ.ToList();
					int size = vbs.Count;
					for (int i = 0; i < size; i++) {
						MEvbOnline vb = new MEvbOnline();
						vb.Key = vbs[i].EntityKey;
						vb.SN = vbs[i].VB_SERIAL_NUMBER.ToString();
						vb.Address = vbs[i].ADDRESS;
						vb.ProflashVersion = vbs[i].FIRMWARE_MAJOR + "." + vbs[i].FIRMWARE_MINOR;
						vb.Decription = vbs[i].DESCRIPTION;
						info.Add(vb);
					}
					
					return info.ToArray();
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Builds the slave-to-master map from folders and then machines that have type 2 and a
		/// MASTER_GUID. MasterID comes from MASTER_GUID and SlaveID from MASTER_ID. Folders use
		/// their own name as the reference; machines use "folder - machine".
		/// </summary>
		public List<MEMasterSlaveMap> MasterSlaveMapping()
		{
			LLog.Trace(this, "FN Call: MasterSlaveMapping()");

			try {
				CheckLocal();

				List<MEMasterSlaveMap> info = new List<MEMasterSlaveMap>();
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					// Get Folders In Slave Mode
					{
						int key1 = 2;
						var tmpQ2 = (from x in DALIF.DAL.VBPROFILE
									where x.MASTER_GUID != null
										&& x.MASTER_SLAVE_TYPE == key1
									select x);
						List<VBPROFILE> slaveFolders = tmpQ2.ToList();
						int numOfMachines = slaveFolders.Count();
						for (int i = 0; i < numOfMachines; i++) {
							MEMasterSlaveMap tmp = new MEMasterSlaveMap();
							tmp.MasterID = slaveFolders[i].MASTER_GUID;
							tmp.SlaveID = slaveFolders[i].MASTER_ID;
							tmp.ReferenceName = slaveFolders[i].NAME;
							info.Add(tmp);
						}
					}

					// Get Machines In Slave Mode (People like to drag and drop!
					{
						int key1 = 2;
						var tmpQ2 = (from x in DALIF.DAL.MACHINE
									 where x.MASTER_GUID != null
										 && x.MASTER_SLAVE_TYPE == key1
									 select x);
						List<MACHINE> slaveMachines = tmpQ2.ToList();
						int numOfMachines = slaveMachines.Count();
						for (int i = 0; i < numOfMachines; i++) {
							MEMasterSlaveMap tmp = new MEMasterSlaveMap();
							tmp.MasterID = slaveMachines[i].MASTER_GUID;
							tmp.SlaveID = slaveMachines[i].MASTER_ID;

							if (!slaveMachines[i].VBPROFILEReference.IsLoaded) {
								slaveMachines[i].VBPROFILEReference.Load();
							}
							// No fallback here: a machine whose folder is null throws, and the
							// outer catch makes the whole call return null.
							tmp.ReferenceName = slaveMachines[i].VBPROFILE.NAME + " - " + slaveMachines[i].NAME;
							info.Add(tmp);
						}
					}

				}

				return info;
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Builds the master collection for the given id. The builder can also produce changed
		/// items, which are saved, and Ascent is told only when there were any.
		/// </summary>
		public MEMasterCollection MasterGet(string masterID)
		{
			LLog.Trace(this, "FN Call: MasterGet( \"" + masterID + "\" )");

			try {
				CheckLocal();
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					MasterCollectionBuilder construct = new MasterCollectionBuilder(DALIF, masterID);
					DALIF.Update(construct.UpdatedItems);
					if (construct.UpdatedItems.Count > 0) {
						DALIF.InformAscentOfChange();
					}

					return construct.Collection;
				}
			} catch (Exception ex) {
				LastError(ex);
			}
			return null;
		}

		/// <summary>
		/// Returns the machine and folder names for a master id and stores "folder - machine" as
		/// the registry reference. A missing folder leaves FolderName null, which concatenates as
		/// empty, so a machine "Pump" gives " - Pump". An unknown id returns null without recording
		/// an error.
		/// </summary>
		public MEFolderMachineInfo MasterGetName(string masterID)
		{
			LLog.Trace(this, "FN Call: MasterGetName( \"" + masterID + "\" )");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					var tmpQ = from x in DALIF.DAL.MACHINE
							   where x.MASTER_ID == masterID
							   select x;
					var X = tmpQ.ToList();

					if (X.Count > 0) {
						// Get the machine name
						MEFolderMachineInfo info = new MEFolderMachineInfo();
						info.MachineName = X[0].NAME;

						// Get the folder name
						try {
							if (!X[0].VBPROFILEReference.IsLoaded) {
								X[0].VBPROFILEReference.Load();
							}
							info.FolderName = X[0].VBPROFILE.NAME;
						} catch { }

						// Update XML information
						string reference = info.FolderName + " - " + info.MachineName;
						XMLUpdateMaster(masterID, reference);

						return info;
					}
				}
			} catch (Exception ex) {
				LastError(ex);
			}
			return null;
		}

		/// <summary>
		/// Resolves the key to an entity and lets MasterCollectionUpdater propagate its removal;
		/// the updater's updated and deleted lists are then saved. Anything that is not an
		/// EntityObject, including null, is reported as InvalidKeyID.
		/// </summary>
		public bool DeleteEntityKey(EntityKey entityKey)
		{
			LLog.Trace(this, "FN Call: DeleteEntityKey( EntityKey )");

			try {
				CheckLocal();

				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					AscentDAL DAL = DALIF.DAL;
					Object obj = DAL.GetObjectByKey(entityKey);
					if (obj != null && obj is EntityObject) {
						EntityObject entityObj = (EntityObject)obj;

						// Update
						MasterCollectionUpdater update = new MasterCollectionUpdater(DALIF);
						RegisterEvents(update);
						update.Start(entityObj, true);
						LastError(update.FailedSlaveGuid.ToArray());
						CallSavingData(update.NumberOfMachinesBuilt);
						// Save back to the database
						DALIF.Update(update.UpdatedItems);
						DALIF.Delete(update.DeletedItems);
						update.CleanUp();
						DALIF.InformAscentOfChange();
						return true;
					}
					LastError(MEErrorType.InvalidKeyID, "Failed to locate entity", entityKey.ToString());
				}
				return false;
			} catch (Exception ex) {
				LastError(ex);
			}
			return false;
		}

		/// <summary>
		/// Lists the machines that are slaves (type 2) of the given master, each with status Found.
		/// The folder name falls back to "unknown" when it cannot be read.
		/// </summary>
		public MESlaveStatus[] MasterCheckExistsCollection(string masterID)
		{
			LLog.Trace(this, "FN Call: MasterCheckExistsCollection( " + masterID + " )");

			try {
				CheckLocal();
				List<MESlaveStatus> outArray = new List<MESlaveStatus>();
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					int key2 = 2;
					var tmpQ = (from x in DALIF.DAL.MACHINE
								where x.MASTER_GUID == masterID
								  && x.MASTER_SLAVE_TYPE == key2
								select x);
					List<MACHINE> slaveMachines = tmpQ.ToList();

					int numOfSlaves = slaveMachines.Count;
					for (int i = 0; i < numOfSlaves; i++) {
						MESlaveStatus stat = new MESlaveStatus();
						stat.MasterID = masterID;
						stat.SlaveID = slaveMachines[i].MASTER_ID;
						stat.SiteID = null;
						if (!slaveMachines[i].VBPROFILEReference.IsLoaded) {
							slaveMachines[i].VBPROFILEReference.Load();
						}
						try {
							stat.FolderName = slaveMachines[i].VBPROFILE.NAME;
						} catch { stat.FolderName = "unknown"; }
						stat.MachineName = slaveMachines[i].NAME;
						stat.Status = MESlaveStatusType.Found;
						outArray.Add(stat);
					}
					return outArray.ToArray();
				}
			} catch (Exception ex) {
				LastError(ex);
			}
			return null;
		}

		/// <summary>
		/// Marks a folder or a machine as master or slave. The key takes the form
		/// "vbprofile|site|id" (three parts) or "machine|site|id|number" (four parts), for example
		/// "machine|3|7|12"; the prefix is compared without regard to case and empty segments are
		/// dropped by the split. Because the part counts differ, at most one of folder and machine
		/// is found. An existing MASTER_ID is kept; otherwise a new GUID is assigned. The id is
		/// returned.
		/// </summary>
		public string MasterSlaveSet(string machineKeyID, MEMasterSlaveType masterType)
		{
			LLog.Trace(this, "FN Call: MasterSlaveSet( \"" + machineKeyID + "\", " + masterType + " )");

			try {
				CheckLocal();

				string newMasterID=null;
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					VBPROFILE folder = null;
					if (machineKeyID != null) {
						try {
							String[] options = machineKeyID.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
							if (options.Length == 3 && String.Compare(options[0], "vbprofile", true) == 0) {
								int key1 = ConvertExtend.ToInt32(options[1]);
								int key2 = ConvertExtend.ToInt32(options[2]);
								var tmpQ = (from x in DALIF.DAL.VBPROFILE
											where x.VBPROFILE_SITE == key1
												&& x.VBPROFILE_ID == key2
											select x);

								List<VBPROFILE> X = tmpQ.ToList();
								if(X.Count > 0) {
									folder = X[0];
									newMasterID = folder.MASTER_ID;
								}
							}
						} catch (Exception ex) { LastError(ex); return null; }
					}
				
					MACHINE machine = null;
					if (machineKeyID != null) {
						try {
							String[] options = machineKeyID.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
							if (options.Length == 4 && String.Compare(options[0], "machine", true) == 0) {
								int key1 = ConvertExtend.ToInt32(options[1]);
								int key2 = ConvertExtend.ToInt32(options[2]);
								int key3 = ConvertExtend.ToInt32(options[3]);
								var tmpQ = (from x in DALIF.DAL.MACHINE
											where x.VBPROFILE_SITE == key1
												&& x.VBPROFILE_ID == key2
												&& x.MACHINE_NUMBER == key3
											select x);
								List<MACHINE> X = tmpQ.ToList();
								if (X.Count > 0) {
									machine = X[0];
									newMasterID = machine.MASTER_ID;
								}
							}
						} catch (Exception ex) { LastError(ex); return null; }
					}

					// Also covers a null key and a key in neither form.
					if (folder == null && machine == null) {
						LastError(MEErrorType.InvalidKeyID, "Failed to locate Folder or Machine", machineKeyID);
						return null;
					}

					// If new set newMasterID
					if (newMasterID == null) {
						newMasterID = Guid.NewGuid().ToString();
					}

					// Set master/slave
					if (machine == null) {
						folder.MASTER_ID = newMasterID;
						folder.MASTER_SLAVE_TYPE = (int)masterType;
						DALIF.Update(folder);
						DALIF.InformAscentOfChange();
					} else {
						machine.MASTER_ID = newMasterID;
						machine.MASTER_SLAVE_TYPE = (int)masterType;
						DALIF.Update(machine);
						DALIF.InformAscentOfChange();
					}
				}

				return newMasterID;
			} catch (Exception ex) {
				LastError(ex);
			}
			return null;
		}

		/// <summary>
		/// Clears the marking for a slave id. Matching folders are reset and saved one by one, and
		/// all of their machines are gathered whatever each machine's own MASTER_ID is. Only when
		/// no folder matches are the machines carrying that MASTER_ID used instead. ClearMasterID
		/// then resets the gathered machine subtrees and saves them.
		/// </summary>
		public bool MasterSlaveClear(string slaveID)
		{
			LLog.Trace(this, "FN Call: MasterSlaveClear( \"" + slaveID + "\" )");

			try {
				CheckLocal();
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					List<MACHINE> slaveMachines=null;
					
					// Check Folders
					var tmpQ = (from x in DALIF.DAL.VBPROFILE
								where x.MASTER_ID == slaveID
								select x);
					List<VBPROFILE> machineFolders = tmpQ.ToList();
					int numOfMachines = machineFolders.Count();
					for (int i = 0; i < numOfMachines; i++) {
						machineFolders[i].MASTER_SLAVE_TYPE = 0;
						machineFolders[i].MASTER_ID = null;
						DALIF.Update(machineFolders[i]);
						DALIF.InformAscentOfChange();

						if(!machineFolders[i].MACHINE.IsLoaded) {
							machineFolders[i].MACHINE.Load();
						}
						// Each pass builds a new list holding the machines gathered so far plus
						// this folder's machines.
						slaveMachines = (slaveMachines ?? new List<MACHINE>()).Concat(machineFolders[i].MACHINE).ToList();
					}

					if (slaveMachines == null) {
						var tmpQ2 = (from x in DALIF.DAL.MACHINE
									 where x.MASTER_ID == slaveID
									 select x);
						slaveMachines = tmpQ2.ToList();
					}
					if(slaveMachines != null) {
						ClearMasterID(DALIF, slaveMachines); // NOTE: This function saves back to DDB (EntityContext.Update(updateList)
					} else {
						LastError(MEErrorType.InvalidChild, "Failed to locate Child", slaveID);
						return false;
					}
				}

				return true;
			} catch (Exception ex) {
				LastError(ex);
			}
			return false;
		}

		/// <summary>
		/// Applies a master collection to the given slaves in batches of 10. Each batch gets its
		/// own database context and its own save and notification, so batches already saved stay
		/// saved if a later one throws. For example, 23 ids give batches starting at 0, 10 and 20,
		/// and the last one has keepBack = 23 - 20 = 3. Failed slaves are returned rather than
		/// passed to LastError, and a null slave array throws when counted, so the call returns
		/// null.
		/// </summary>
		public MEFailedSlaveDetails[] MasterApplyCollection(MEMasterCollection master, string[] slaveID, MEMergeOptions options)
		{
			if(slaveID != null) {
				LLog.Trace(this, "FN Call: MasterApplyCollection( MEMasterCollection, string[" + slaveID.Length + "], " + options + " )");
			} else {
				LLog.Trace(this, "FN Call: MasterApplyCollection( MEMasterCollection, string[<null>], " + options + " )");
			}

			try {
				CheckLocal();
				List<MEFailedSlaveDetails> output = new List<MEFailedSlaveDetails>();
				string[] data;
				int maxSlaves = 10;
				int totalSlaves = slaveID.Count();
				int keepBack = maxSlaves;
				for (int i = 0; i < totalSlaves; i += maxSlaves) {
					if (i + keepBack >= totalSlaves) {
						keepBack = totalSlaves - i;
					}

					data = new string[keepBack];
					Array.Copy(slaveID, i, data, 0, keepBack);

					using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
						MasterCollectionUpdater update = new MasterCollectionUpdater(DALIF, options);
						RegisterEvents(update);
						update.Start(master, null, data, true);
						CallSavingData(update.NumberOfMachinesBuilt);
						// Save back to the database
						DALIF.Update(update.UpdatedItems);
						DALIF.Delete(update.DeletedItems);
						update.CleanUp();
						DALIF.InformAscentOfChange();
						output.AddRange(update.FailedSlaveGuid.ToArray());
					}
				}

				return output.ToArray();
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Accepts only ServiceVersion "1.0.0", compared without regard to case. Runs the updater
		/// with the final flag false and returns its XML report as text; nothing is saved here.
		/// </summary>
		public string MasterReportCollection(MEMasterCollection master, string[] slaveID, MEMergeOptions options)
		{
			if(slaveID != null) {
				LLog.Trace(this, "FN Call: MasterReportCollection( MEMasterCollection, string[" + slaveID.Length + "], " + options + " )");
			} else {
				LLog.Trace(this, "FN Call: MasterReportCollection( MEMasterCollection, string[<null>], " + options + " )");
			}

			try {
				CheckLocal();

				if (String.Compare(master.ServiceVersion, "1.0.0", true) != 0) {
					LastError(MEErrorType.VersionMissmatch, "Invalid Service/Database Versions", master.ServiceVersion + " != 1.0.0");
					return null;
				}
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					MasterCollectionUpdater update = new MasterCollectionUpdater(DALIF, options);
					RegisterEvents(update);
					update.Start(master, null, slaveID, false);
					LastError(update.FailedSlaveGuid.ToArray());

					XmlIni ini = update.XMLReport;
					return ini.XmlString(false);
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}

		/// <summary>
		/// Creates a new slave under a parent and fills it from the master collection. A parent key
		/// "site|code" gives a new folder and "vbprofile|site|id" gives a new machine in that
		/// folder; either is marked SLAVE with a fresh GUID. An optional onlineSN must name an
		/// existing VB. The new GUID is returned on success.
		/// </summary>
		public string MasterAdd(MEMasterCollection master, MENewSlaveDetails slaveInfo)
		{
			LLog.Trace(this, "FN Call: MasterReportCollection( MEMasterCollection, MENewSlaveDetails )");

			try {
				CheckLocal();

				if (String.Compare(master.ServiceVersion, "1.0.0", true) != 0) {
					LastError(MEErrorType.VersionMissmatch, "Invalid Service/Database Versions", master.ServiceVersion + " != 1.0.0");
					return null;
				}
				using (AscentDALIF DALIF = new AscentDALIF(_LocalDatabaseFile)) {
					VB vb=null;
					if (slaveInfo.onlineSN!=null) {
						// A non-numeric serial number makes Convert.ToInt32 throw, so the call
						// fails through the outer catch.
						int sn = Convert.ToInt32(slaveInfo.onlineSN);
						var tmpQ = (from x in DALIF.DAL.VB
									where x.VB_SERIAL_NUMBER == sn
									select x);

						List<VB> vbs = tmpQ.ToList();
						if (vbs.Count > 0) {
							vb = vbs[0];
						} else {
							LastError(MEErrorType.InvalidOnline, "Failed to locate vbOnline", slaveInfo.onlineSN);
							return null;
						}
					}

					string masterID = Guid.NewGuid().ToString();
					SITE site=null;
					VBPROFILE folder=null;
					MACHINE machine=null;

					string[] path = slaveInfo.parentKeyID.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
					if (path.Length == 2 && String.Compare(path[0], "site", true) == 0) {
						int key1 = ConvertExtend.ToInt32(path[1]);
						var tmpQ = (from x in DALIF.DAL.SITE
									where x.SITE_CODE == key1
									select x);
						List<SITE> sites = tmpQ.ToList();
						if (sites.Count > 0) {
							site = sites[0];
						}
					}
					if (path.Length == 3 && String.Compare(path[0], "vbprofile", true) == 0) {
						int key1 = ConvertExtend.ToInt32(path[1]);
						int key2 = ConvertExtend.ToInt32(path[2]);
						var tmpQ = (from x in DALIF.DAL.VBPROFILE
									where x.VBPROFILE_SITE == key1
										&& x.VBPROFILE_ID == key2
									select x);
						List<VBPROFILE> profiles = tmpQ.ToList();
						if (profiles.Count > 0) {
							folder = profiles[0];
						}
					}
				
					if (site == null && folder == null) {
						LastError(MEErrorType.InvalidKeyID, "Failed to locate Folder or Machine", slaveInfo.parentKeyID);
						return null;
					}

					if (site != null) {
						// Create new folder
						folder = new VBPROFILE();
						folder.SITE = site;
						folder.VBPROFILE_SITE = site.SITE_CODE;
						// The new folder gets its site link and site code before GenID is asked
						// for an id.
						folder.VBPROFILE_ID = DALIF.GenID(folder);
						folder.NAME = slaveInfo.newName;
						folder.MASTER_SLAVE_TYPE = (int)MEMasterSlaveType.SLAVE;
						folder.MASTER_ID = masterID;
						folder.XMLFIELD = MasterEntityUtil.SetXmlDataLocation(null, slaveInfo.xlong, slaveInfo.xlat);
						DALIF.Add(folder);
					} else if (folder != null) {
						// Create new machine
						machine = new MACHINE();
						machine.VBPROFILE = folder;
						machine.MACHINE_NUMBER = DALIF.GenID(machine);
						machine.NAME = slaveInfo.newName;
						machine.MASTER_SLAVE_TYPE = (int)MEMasterSlaveType.SLAVE;
						machine.MASTER_ID = masterID;
						machine.XMLFIELD = MasterEntityUtil.SetXmlDataLocation(null, slaveInfo.xlong, slaveInfo.xlat);
						DALIF.Add(machine);
					}

					MasterCollectionUpdater update = new MasterCollectionUpdater(DALIF, MEMergeOptions.DEFAULT);
					RegisterEvents(update);
					// The updater is given only the newly created slave's GUID, so the template is
					// applied to that object alone.
					update.Start(master, vb, new string[] { masterID }, true);
					CallSavingData(update.NumberOfMachinesBuilt);
					LastError(update.FailedSlaveGuid.ToArray());
					if (update.FailedSlaveGuid.Count > 0) {
						// the template was refused (e.g. a machine template for a new folder): the new folder or machine goes again
						DALIF.Delete(site != null ? (EntityObject)folder : machine);
						return null;
					}
					// Save back to the database
					DALIF.Update(update.UpdatedItems);
					DALIF.Delete(update.DeletedItems);
					update.CleanUp();
					DALIF.InformAscentOfChange();
					return masterID;
				}
			} catch (Exception ex) {
				LastError(ex);
			}

			return null;
		}
	}
}
