/*
 * Merges master entity trees into the organization's records through the data access layer and
 * writes each step into an XML report. Each public Start overload is one entry point: a single
 * entity (merge or delete), a VB online collection, a serialized master collection matched against
 * slave GUIDs, or a parameter set copied under a schedule entry. Each overload sets TemplateType
 * and Options in the report where needed, then hands work to Update, Delete or LocateBase, all of
 * which share this instance's fields. Every overload catches exceptions from that work, writes the
 * message and stack trace under the report's Error node, and rethrows. Entities touched during the
 * run accumulate in UpdatedItems and DeletedItems for the caller to read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Collections;
using System.Diagnostics;

using Telveria.Ascent.DAL;
using Telveria.Common.Control.ProgressBar;
using Telveria.Common.INI;
using Telveria.Common.Log;
using Telveria.Common.Defines;
using Telveria.Common.Util;

/*
 * Purpose: This class updates the master entities in the collection list and the organization with the slave entities.
 */

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        public const int NumberOfMachineBeforeSave = 10;

        #region PrivateMembers

        /// <summary>
        /// Report tree for the run: its "Database" child is the root node handed to Update and
        /// Delete, and "Error" receives the message and stack trace of a failure.
        /// </summary>
        private XmlIni _XMLReport;

        // Keeps a record of the master entities that is update with the slave entities
        private Hashtable _GlobalEntityTable = new Hashtable();
        private Hashtable _LocateEntityTable = new Hashtable();
        private Hashtable _DualChannelHash = new Hashtable();
        /// <summary>
        /// Data access wrapper used for the LINQ queries against the organization database and for
        /// GenID when new entities are created.
        /// </summary>
        private AscentDALIF _DALIF;
        /// <summary>
        /// Each Update overload appends the entity it processed. The shown code does not check for
        /// duplicates before the Add.
        /// </summary>
        private List<EntityObject> _UpdatedItems = new List<EntityObject>();
        private List<EntityObject> _DeletedItems = new List<EntityObject>();
        /// <summary>
        /// Set to true only by the delete branch of Start(EntityObject, Boolean). Nothing shown
        /// sets it back to false.
        /// </summary>
        private Boolean _PerformDeleteEntity = false;
        /// <summary>
        /// Root entity passed to Start(EntityObject, Boolean), kept for the rest of the merge or
        /// delete.
        /// </summary>
        private EntityObject _MasterTopEntity  = null;
        private List<MEFailedSlaveDetails> _FailedSlaveGuid = new List<MEFailedSlaveDetails>();
        private string slaveID = null;
        /// <summary>
        /// Merge flags tested bitwise, for example (_Options &amp; UpdateAllFields) ==
        /// UpdateAllFields in the Update overloads. It is MEMergeOptions.DEFAULT when the
        /// one-argument constructor is used.
        /// </summary>
        private MEMergeOptions _Options;
        private VB _vbUnit;
        /// <summary>
        /// Either the collection deserialized from MEMasterCollection.binData, or a fresh list
        /// holding only unit types that is built by the parameter set copy.
        /// </summary>
        private MEMasterCollectionList _Collection;
        private MEOnlineCollectionList _vbCollection;
        /// <summary>
        /// Result of Start(SCHEDULE_ENTRY, PARAMSET): either the matching existing parameter set or
        /// the newly copied one.
        /// </summary>
        private EntityObject _CopyObject;
        private List<CCMap> _CCToUpdateSchedule = null;
        /// <summary>
        /// Incremented once per call of the MACHINE Update overload, whatever _AutoSaveAllowed
        /// holds.
        /// </summary>
        private int _NumberOfMachinesBuilt = 0;
        private Boolean _AutoSaveAllowed = false;

        #endregion
        
        #region Public Members

        /// <summary>
        /// XML report
        /// </summary>
        public XmlIni XMLReport
        {
            get
            {
                return _XMLReport;
            }
        }    

        /// <summary>
        /// The copied entity object
        /// </summary>
        public EntityObject CopyObject
        {
            get
            {
                return _CopyObject;
            }
        }

        /// <summary>
        /// The updated items (either added or modified)
        /// </summary>
        public List<EntityObject> UpdatedItems
        {
            get
            {
                return _UpdatedItems;
            }
        }

        /// <summary>
        /// The deleted items
        /// </summary>
        public List<EntityObject> DeletedItems
        {
            get
            {
                return _DeletedItems;
            }
        }

        /// <summary>
        /// List of failed slave gui
        /// </summary>
        public List<MEFailedSlaveDetails> FailedSlaveGuid
        {
            get
            {
                return _FailedSlaveGuid;
            }
        }

        /// <summary>
        /// Count of MACHINE Update calls made so far by this instance.
        /// </summary>
        public int NumberOfMachinesBuilt
        {
            get
            {
                return _NumberOfMachinesBuilt;
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised with the machine's name each time the MACHINE Update overload runs, so a caller
        /// can show progress.
        /// </summary>
        public event EventCallBack<string> MachineChange;
		/// <summary>
		/// The null test skips raising the event when nobody has subscribed, so no
		/// NullReferenceException is thrown.
		/// </summary>
		private void CallMachineChange(string machineName)
		{
			if(MachineChange != null)
				MachineChange(machineName);
		}

        /// <summary>
        /// Raised through CallSavingData with a number of machines.
        /// </summary>
        public event EventCallBack<int> SavingData;
        private void CallSavingData(int numberOfMachines)
        {
            if (SavingData != null)
                SavingData(numberOfMachines);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor
        /// </summary>
		public MasterCollectionUpdater(AscentDALIF DALIF, MEMergeOptions options)
        {
            // The report root is named "Report", and EncodeSpaces is turned off so spaces in names
            // are written as they are.
            _DALIF = DALIF;
            _Options = options;
            _XMLReport = new XmlIni(null, "Report");
            _XMLReport.EncodeSpaces = false;
        }

        /// <summary>
        /// Same as the other constructor, except that the merge options fall back to
        /// MEMergeOptions.DEFAULT.
        /// </summary>
        public MasterCollectionUpdater(AscentDALIF DALIF)
        {
            _DALIF = DALIF;
            _Options = MEMergeOptions.DEFAULT;
            _XMLReport = new XmlIni(null, "Report");
            _XMLReport.EncodeSpaces = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Performs the merge of a collection list with a slave and store into this organization it's licensed to
        /// </summary>
        public void Start(EntityObject entity, Boolean deleteRecord)
        {
            LLog.AddSeparator();
            LLog.Trace(this, "FN Call: Start( EntityObject, " + deleteRecord + " )");

            // TemplateType is written before the try block, so it appears in the report even when
            // the merge fails.
            _XMLReport["TemplateType"].Value = "EntityObject";

            try
            {
                _MasterTopEntity =  entity;

                // When deleteRecord is true, Delete removes the entity. Otherwise the entity goes
                // through the Update type dispatcher with a null parent and a null existing
                // entity, so the typed overload builds a new record.
                if (deleteRecord)
                {
                    _PerformDeleteEntity = true;

                    _XMLReport["Options"].Value = "Delete";
                    Delete(entity, true, _XMLReport["Database"]);
                }
                else
                {
                    _XMLReport["Options"].Value = _Options.ToString();
                    Update(null, null, entity, _XMLReport["Database"]);
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its original stack, after the
                // failure has been copied into the report.
                _XMLReport["Error"]["Message"].Value = ex.Message;
                _XMLReport["Error"]["StackTrace"].Value = ex.StackTrace;
                throw;
            }

        }

        /// <summary>
        /// Call to save VB_ONLINE information
        /// </summary>
        /// <param name="mvbCollection"></param>
        public void Start(MEOnlineCollectionList mvbCollection)
        {
            LLog.AddSeparator();
            if (mvbCollection != null)
            {
                LLog.Trace(this, "FN Call: Start( MEOnlineCollectionList.Description=\"" + mvbCollection.Description + "\" )");
            }
            else
            {
                LLog.Trace(this, "FN Call: Start( MEOnlineCollectionList=<null> )");
            }

            // The collection is dereferenced inside the try block below, so a null argument fails
            // there after the "<null>" trace line has been written.
            _vbCollection = mvbCollection;

            try
            {
                _XMLReport["TemplateType"].Value = "vbOnline";
                _XMLReport["Options"].Value = _Options.ToString();

                int i;
                int count = _vbCollection.vb.Count;

                // With more than one VB, OnlineSN is zeroed so each slave is looked up by its own
                // serial number. With exactly one VB, a nonzero OnlineSN replaces it. Example:
                // OnlineSN 500 with one VB of serial 12 queries serial 500, while the same
                // OnlineSN with two VBs queries each VB's own serial.
                if (count > 1)
                {
                    // Multiple VB Online files are processed in the order that they are received.

                    // Blank out VIA serial because we are merging with a different source
                    _vbCollection.OnlineSN = 0;
                }

                for (i = 0; i < count; i++)
                {
                    VB vbSlave = _vbCollection.vb[i];

                    int serialNumber = vbSlave.VB_SERIAL_NUMBER;

                    if (_vbCollection.OnlineSN != 0)
                    {
                        // Use this to see if serial number is already in the organization schema
                        serialNumber = _vbCollection.OnlineSN;
                    }

                    // If any VB row has the serial, the first one returned is merged with the
                    // slave. If none does, the Update dispatcher receives a null existing entity
                    // and creates a new VB.
                    var desiredVB = from x in _DALIF.DAL.VB
                                    where x.VB_SERIAL_NUMBER == serialNumber
                                    select x;

                    if (desiredVB.Count() > 0)
                    {
                        // found VB unit, therefore update
                        this.Update(null, desiredVB.ToList()[0], vbSlave, _XMLReport["Database"]);
                    }
                    else
                    {
                        // Create a new one
                        this.Update(null, null, vbSlave, _XMLReport["Database"]);
                    }
                }

                // The caps loop reads the same OnlineSN, so zeroing it above for multiple VBs also
                // switches the caps lookups to their own serial numbers.
                count = _vbCollection.vbCaps.Count;

                for (i = 0; i < count; i++)
                {
                    VB_ONLINE_CAPS caps = _vbCollection.vbCaps[i];

                    int serialNumber = caps.VB_SERIAL_NUMBER;

                    if (_vbCollection.OnlineSN != 0)
                    {
                        // Use this to see if serial number is already in the organization schema
                        serialNumber = _vbCollection.OnlineSN;
                    }

                    // Same update-or-create rule as the VB loop, applied to VB_ONLINE_CAPS rows.
                    var desiredVB = from x in _DALIF.DAL.VB_ONLINE_CAPS
                                    where x.VB_SERIAL_NUMBER == serialNumber
                                    select x;

                    if (desiredVB.Count() > 0)
                    {
                        // found VB unit, therefore update
                        this.Update(null, desiredVB.ToList()[0], caps, _XMLReport["Database"]);
                    }
                    else
                    {
                        // Create a new one
                        this.Update(null, null, caps, _XMLReport["Database"]);
                    }
                }
            }
            catch (Exception ex)
            {
                _XMLReport["Error"]["Message"].Value = ex.Message;
                _XMLReport["Error"]["StackTrace"].Value = ex.StackTrace;
                throw;
            }
        }

        /// <summary>
        /// Performs the merge of a collection list with a slave and store into this organization it's licensed to
        /// </summary>
        public void Start(MEMasterCollection mCollection, VB vbUnit, string[] slaveGUID, Boolean autoSaveAllowed)
        {
            LLog.AddSeparator();

            // The trace text names each argument or shows "<null>", so a call with missing
            // arguments is still logged before it fails.
            StringBuilder builder = new StringBuilder();
            builder.Append("FN Call: Start( ");

            if (mCollection != null)
            {
                builder.Append("MEMasterCollection.MasterName=\"" + mCollection.MasterName + "\"");
            }
            else
            {
                builder.Append("MEMasterCollection=<null>");
            }

            if (vbUnit != null)
            {
                builder.Append(", VB.Name=\"" + vbUnit.DESCRIPTION + "\"");
            }
            else
            {
                builder.Append(", VB=<null>");
            }

            if (slaveGUID != null)
            {
                builder.Append(", string[" + slaveGUID.Length + "]");
            }
            else
            {
                builder.Append(", string[<null>]");
            }

            builder.Append(", " + autoSaveAllowed + " )");

            LLog.Trace(this, builder.ToString());

            // Kept for the MACHINE Update overload, which reads it.
            _AutoSaveAllowed = autoSaveAllowed;

            // Convert master into its respective collection
			try
			{
				// Any failure here, including a null mCollection, a bad binData payload or an
				// object that is not an MEMasterCollectionList, is wrapped as "Failed to convert
				// file" with the cause as InnerException. This happens before the report or
				// _vbUnit is touched.
				_Collection = (MEMasterCollectionList)MasterEntityUtil.Deserialize(mCollection.binData);
			}
			catch (Exception e)
			{
				throw new Exception("Failed to convert file", e);
			}

			_vbUnit = vbUnit;

            // Check our current version
            CheckVersion();

            // CheckVersion runs outside this try block, so its exceptions do not reach the
            // report's Error node. Only failures inside LocateBase are recorded there.
            try
            {
                LocateBase(slaveGUID);
            }
            catch (Exception ex)
            {
                _XMLReport["Error"]["Message"].Value = ex.Message;
                _XMLReport["Error"]["StackTrace"].Value = ex.StackTrace;
                throw;
            }
        }

        /// <summary>
        /// Copies a parameter set for a schedule entry, reusing an existing parameter set when one
        /// matches. When PSetToCopy is null, nothing is done and _CopyObject keeps its earlier
        /// value.
        /// </summary>
        public void Start(SCHEDULE_ENTRY parent, PARAMSET PSetToCopy)
        {
            LLog.AddSeparator();

            StringBuilder builder = new StringBuilder();
            builder.Append("FN Call: Start( ");

            if (parent != null)
            {
                builder.Append("SCHEDULE_ENTRY.Description=\"" + parent.DESCRIPTION + "\"");
            }
            else
            {
                builder.Append("SCHEDULE_ENTRY=<null>");
            }

            if (PSetToCopy != null)
            {
                builder.Append("PARAMSET.Description=\"" + PSetToCopy.DESCRIPTION + "\"");
            }
            else
            {
                builder.Append("PARAMSET=<null>");
            }

            builder.Append(" )");

            LLog.Trace(this, builder.ToString());

            // Check our current version
            CheckVersion();

            try
            {
                if (PSetToCopy != null)
                {
                    // Only PARAMSET rows whose MASTER_SLAVE_TYPE equals 1 are candidates for
                    // reuse.
                    int masterSlaveType = 1;
                    // These .Value reads throw InvalidOperationException when the column is null.
                    // The catch below reports and rethrows that exception.
                    int numberOfSamples = PSetToCopy.NUMBER_OF_SAMPLES.Value;
                    string freqOrOrder = PSetToCopy.FREQ_OR_ORDER;
                    int displayMode = PSetToCopy.DISPLAY_MODE.Value;
                    int paramType = PSetToCopy.PARAM_TYPE.Value;
                    List<PARAMSET> desiredPSets;

                    // A FREQ_OR_ORDER starting with 'F' matches candidates on MAX_IN_HZ_OR_ORD.
                    // Anything else, including an empty string, matches on NUMBER_OF_ORDERS
                    // instead.
                    if (freqOrOrder.Length > 0 && freqOrOrder[0] == 'F')
                    {
                        double maxInHzOrOrd = PSetToCopy.MAX_IN_HZ_OR_ORD.Value;

                        desiredPSets = (from x in _DALIF.DAL.PARAMSET
                                        where x.MASTER_SLAVE_TYPE == masterSlaveType
                                              && x.DISPLAY_MODE == displayMode
                                              && x.PARAM_TYPE == paramType
                                              && x.MAX_IN_HZ_OR_ORD == maxInHzOrOrd
                                              && x.NUMBER_OF_SAMPLES == numberOfSamples
                                              && x.FREQ_OR_ORDER == freqOrOrder
                                        select x).ToList();
                    }
                    else
                    {
                        // An unset NUMBER_OF_ORDERS is compared as 0.
                        double numberOfOrders = 0;
                        if (PSetToCopy.NUMBER_OF_ORDERS.HasValue)
                        {
                            numberOfOrders = PSetToCopy.NUMBER_OF_ORDERS.Value;
                        }

                        desiredPSets = (from x in _DALIF.DAL.PARAMSET
                                        where x.MASTER_SLAVE_TYPE == masterSlaveType
                                              && x.DISPLAY_MODE == displayMode
                                              && x.PARAM_TYPE == paramType
                                              && x.NUMBER_OF_ORDERS == numberOfOrders
                                              && x.NUMBER_OF_SAMPLES == numberOfSamples
                                              && x.FREQ_OR_ORDER == freqOrOrder
                                        select x).ToList();
                    }

                    // The column filter above only narrows the rows. A candidate is taken only
                    // when this DESCRIPTION comparer returns 0 against PSetToCopy, and the first
                    // such candidate in list order wins.
                    AscentDALSort<PARAMSET> SortPSET = new AscentDALSort<PARAMSET>(SortType.DESCRIPTION, _DALIF, false);

                    int pSetCount = desiredPSets.Count;
                    PARAMSET foundPSet = null;
                    for (int i = 0; i < pSetCount; i++)
                    {
                        if (SortPSET.Compare(PSetToCopy, desiredPSets[i]) == 0)
                        {
                            foundPSet = desiredPSets[i];
                            break;
                        }
                    }

                   // With no match, _Collection is replaced by a list holding the full
                   // ENG_UNIT_TYPE and REF_UNIT_TYPE tables, and the PARAMSET Update overload
                   // builds the copy under parent.
                   if (foundPSet == null)
                   {
                       _Collection = new MEMasterCollectionList();
                       _Collection.EngTypes = (from n in _DALIF.DAL.ENG_UNIT_TYPE select n).ToList();
                       _Collection.RefTypes = (from n in _DALIF.DAL.REF_UNIT_TYPE select n).ToList();

                       foundPSet = Update(parent, PSetToCopy, _XMLReport["Database"]);

                       // Need to turn off MASTER_SLAVE_TYPE value so we don't get this back on a merge
                       foundPSet.MASTER_SLAVE_TYPE = 0;
                       foundPSet.MASTER_ID = null;
                   }

                   // Save our return value
                   _CopyObject = foundPSet;

                }
            }
            catch (Exception ex)
            {
                // Unlike the other Start overloads, this one throws a new Exception carrying the
                // same message. The original exception, with its stack, is its InnerException.
                _XMLReport["Error"]["Message"].Value = ex.Message;
                _XMLReport["Error"]["StackTrace"].Value = ex.StackTrace;

                // Rethrow exception so that the copy receives it and can report it in a popup box
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
    }
}
