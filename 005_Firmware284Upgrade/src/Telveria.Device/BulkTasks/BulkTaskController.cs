/*
 * Runs one bulk task type across a set of units on a worker pool and shows the results. Serial
 * numbers are resolved first, to live units from the broadcast lookup or, failing that, through
 * database records, and each unresolved serial is kept as a placeholder in a failed list. Start
 * then builds a parent task to Initialize the run, queues one task per resolved unit on the
 * ThreadManager and fills a report form. JobFinished, Wait and Stop all end in Finish, which
 * enables the report's buttons and calls the parent's Finalize; task classes are found by
 * reflection through BulkTaskAttribute names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telveria.Common.Error;
using Telveria.Device.UI;
using Telveria.Common.Threading;
using Telveria.Device.BulkTasks.UI;
using Telveria.Ascent.DAL;
using Telveria.Protocol.VBPC;
using Telveria.Common.XML;
using System.Threading;
using Telveria.Common.UI;
using System.Data.Entity;
using Telveria.Device.BulkTasks;

namespace Telveria.Device
{
    /// <summary>
    /// Names a BulkTask subclass; CreateTask finds classes by this name, compared ignoring case,
    /// and TaskList lists these attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class BulkTaskAttribute: Attribute 
    {
        public string TaskName; 
        public BulkTaskAttribute(string taskName)
        {
            TaskName = taskName; 
        }
        public override string ToString()
        {
            return "BulkTaskAttribute: " + TaskName;
        }
    }

    public class BulkTaskController : ErrorCommands
    {
        AscentDALIF _DAL;
        List<vbUnit> _vbUnitList;
        List<vbUnit> _FailedvbUnitList;
        BulkTask _ParentTask;
        object[] _ParentArgs;
        List<BulkTask> _TaskList;
        List<BulkTask> _FinishedTaskList;
       
        /// <summary>
        /// Filled by ReflectionHelper.LocateAttribute on first use; CreateTask pairs entry i of
        /// this list with entry i of _AbbribList.
        /// </summary>
        List<Type> _TypeList;
        List<BulkTaskAttribute> _AbbribList;

        /// <summary>
        /// SetMaxThreads passes its count as the first argument and GetMaxThreads reads
        /// MaxWorkerThreads; the constructors replace this instance in Setup.
        /// </summary>
        ThreadManager _ThreadManager = new ThreadManager(5, 2,1);
        FormBulkTaskReportIF _BulkTaskReport;
        
        public BulkTaskController() 
        {
            Setup();
        }
        /// <summary>
        /// No DAL is set here, so any serial not found live goes to the failed list as not
        /// connected.
        /// </summary>
        public BulkTaskController(string[] unitSN)
        {
            LocatevbUnits(unitSN);
            Setup();
        }
        /// <summary>
        /// _DAL is set before the lookup so database records can fill in units that are not
        /// connected.
        /// </summary>
        public BulkTaskController(AscentDALIF dal, string[] unitSN)
        {
            _DAL = dal;
            LocatevbUnits(unitSN);
            Setup();
        }
        void Setup()
        {
           
            // Each replacement manager needs JobFinished hooked, or finished jobs never lead to
            // Finish; SetMaxThreads does the same.
            _ThreadManager = new ThreadManager(5, 2,1);
            _ThreadManager.JobFinished += new ThreadJobFinished(JobFinished);
        }

        /// <summary>
        /// Rebuilds both lists from scratch on each call, including through the UnitSN setter, so
        /// earlier results are dropped.
        /// </summary>
        void LocatevbUnits(string[] unitSN)
        {
            _vbUnitList = new List<vbUnit>();
            _FailedvbUnitList = new List<vbUnit>();
            for (int a = unitSN.Length, i = 0; i < a; i++)
            {
                
                // The numeric form is used only to match VB_SERIAL_NUMBER in the database; the
                // string form is used for the live lookup and the placeholder SN.
                int serno = ConvertExtend.ToInt32(unitSN[i]);
                vbUnit unit =  Telveria.Protocol.VBPC.Network.VBPCBroadcastIF.Get(unitSN[i]);
               
                //not connected
                if (unit == null)
                {
                    if (_DAL != null)
                    {
                        try
                        {
                            VB _vb = null;

                            // The DAL lock is released in finally, so a failed query does not
                            // leave it held.
                            _DAL.LockGet();
                            try
                            {
                                _vb = _DAL.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == serno).FirstOrDefault();
                            }
                            finally
                            {
                                _DAL.LockRelease();
                            }


                            if (_vb != null)
                            {
                                // A unit built from the record is handled below as a found unit
                                // and joins _vbUnitList.
                                unit = vbxCommsHelperDB.BuildvbUnit(_vb, _DAL);

                                if (unit == null)
                                {
                                    //couldnt build a unit
                                    vbUnit UnknownUnit = new vbUnit(0);
                                    // The placeholder's module comes from type and subtype: type 2
                                    // with subtype 4 gives vb8, and type 1 with an unlisted
                                    // subtype falls to vbOnline. Types other than 1 to 4 leave
                                    // Module unset.
                                    switch (_vb.VB_TYPE)
                                    {

                                        //Known
                                        case 0x00000001:
                                            switch (_vb.VB_SUBTYPE)
                                            {
                                                case 0x00000000:
                                                default:
                                                    UnknownUnit.Module = "vbOnline";
                                                    break;
                                                case 0x00000001:
                                                    UnknownUnit.Module = "vbonline16";
                                                    break;
                                                case 0x00000002:
                                                    UnknownUnit.Module = "bachmann";
                                                    break;
                                            }
                                            break;

                                        case 0x00000002:
                                            switch (_vb.VB_SUBTYPE)
                                            {
                                                case 0x00000000:
                                                default:
                                                    UnknownUnit.Module = "vbX";
                                                    break;
                                                case 0x00000001:
                                                    UnknownUnit.Module = "vb5";
                                                    break;
                                                case 0x00000002:
                                                    UnknownUnit.Module = "vb6";
                                                    break;
                                                case 0x00000003:
                                                    UnknownUnit.Module = "vb7";
                                                    break;
                                                case 0x00000004:
                                                    UnknownUnit.Module = "vb8";
                                                    break;
                                                case 0x00000005:
                                                    UnknownUnit.Module = "vbB";
                                                    break;
                                                case 0x00000006:
                                                    UnknownUnit.Module = "vbBP";
                                                    break;
                                            }
                                            break;
                                        case 0x00000003:
                                            UnknownUnit.Module = "rangerstation";
                                            break;
                                        case 0x00000004:
                                            UnknownUnit.Module = "ranger";
                                            break;

                                    }

                                    UnknownUnit.SN = unitSN[i];
                                    UnknownUnit.Name = _vb.DESCRIPTION;
                                    UnknownUnit.FirmVersion = _vb.PROFLASH_VERSION;


                                    _FailedvbUnitList.Add(UnknownUnit);
                                }

                            }
                            else
                            {

                                // No record for this serial, so a placeholder holding only the SN
                                // is kept and the error is logged.
                                vbUnit SNUnit = new vbUnit(0);
                                SNUnit.SN = unitSN[i];

                                _FailedvbUnitList.Add(SNUnit);

                                LastError(ErrorType.Error, "unable to locate vbUnit in database: " + unitSN[i], null);
                            }
                        }
                        catch (Exception e)
                        {

                            // Any exception in the database path skips this serial the same way,
                            // logging both a summary and the exception itself.
                            vbUnit SNUnit = new vbUnit(0);
                            SNUnit.SN = unitSN[i];
                            
                            _FailedvbUnitList.Add(SNUnit);
                            
                            LastError(ErrorType.Error, "Exception: Skipping vbUnit " + unitSN[i], e.Message);
                            LastError(e);
                        }
                    }
                    else
                    {

                        vbUnit SNUnit = new vbUnit(0);
                        SNUnit.SN = unitSN[i];

                        _FailedvbUnitList.Add(SNUnit);


                        LastError(ErrorType.Error, "vbUnit not connected: " + unitSN[i], null);
                    }
                }
  
                    
                if (unit != null)
                {

                    // Units other than vbX take their name from the database description when a
                    // record exists; vbX units keep their own name.
                    if ((!(unit is vbX))&&(_DAL != null))
                    {
                        VB _vb = null;

                        _DAL.LockGet();
                        try
                        {
                            _vb = _DAL.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == serno).FirstOrDefault();
                        }
                        finally
                        {
                            _DAL.LockRelease();
                        }


                        if (_vb != null)
                            unit.Name = _vb.DESCRIPTION;

                    }

                    _vbUnitList.Add(unit);


                }
            }
        }

        public List<vbUnit> vbUnitList
        {
            get { return _vbUnitList; }
        }

        public List<vbUnit> FailedvbUnitList
        {
            get { return _FailedvbUnitList; }
        }

        /// <summary>
        /// Swaps the pool only while no jobs are active, disposing the old one and hooking
        /// JobFinished again; returns false while a run is going.
        /// </summary>
        public bool SetMaxThreads(int maxThreads)
        {

            if ((_ThreadManager == null)||(_ThreadManager.ActiveJobs == 0))
            {
                if(_ThreadManager!=null)
                    _ThreadManager.Dispose();
                
                _ThreadManager = new ThreadManager(maxThreads, 2, 1);
                _ThreadManager.JobFinished += new ThreadJobFinished(JobFinished);
                return true;
            }

            return false;
        }

        public int GetMaxThreads()
        {
            return _ThreadManager.MaxWorkerThreads;
        }

        #region Set/Get Methodss
        public AscentDALIF DAL
        {
            get { return _DAL; }
            set { _DAL = value; }
        }
        public string[] UnitSN
        {
             set 
            {
                LocatevbUnits(value);
            }
        }

        #endregion


        /// <summary>
        /// Loads the attribute and type lists on first use, then returns a new instance of the
        /// first class whose name matches ignoring case, built with args; returns null if none
        /// matches.
        /// </summary>
        public BulkTask CreateTask( BulkTaskAttribute attrib, object[] args)
        {

            if (_AbbribList == null)
            {
                Telveria.Common.XML.ReflectionHelper.LocateAttribute<BulkTaskAttribute>(ref _TypeList, ref _AbbribList);
            }


            for (int a = _AbbribList.Count, i = 0; i < a; i++)
            {
                if (string.Compare(_AbbribList[i].TaskName, attrib.TaskName, true) == 0)
                {
                    return Telveria.Common.XML.ReflectionHelper.Create<BulkTask>(_TypeList[i], args);
                }
            }
               

            return null;
        }

        public List<BulkTaskAttribute> TaskList
        {
            get
            {
                if (_AbbribList == null)
                {
                    Telveria.Common.XML.ReflectionHelper.LocateAttribute<BulkTaskAttribute>(ref _TypeList, ref _AbbribList);
                }

                return _AbbribList;
            }
        }

        /// <summary>
        /// Reads the attribute straight from the given type without using the cached lists.
        /// </summary>
        public BulkTaskAttribute GetBulkTask(Type bulkTaskType)
        {
           return  Telveria.Common.XML.ReflectionHelper.LocateAttribute<BulkTaskAttribute>(bulkTaskType);
        }

        /// <summary>
        /// Runs for each finished job; because it takes the same lock as Start and Wait, its
        /// ActiveJobs check and Finish cannot interleave with theirs.
        /// </summary>
        void JobFinished(ThreadJob job)
        {
            lock (_FinishedTaskList)
            {
                _FinishedTaskList.Add((BulkTask)job);

                if (_ThreadManager.ActiveJobs == 0)
                {
                    Finish();
                }
            }
  
        }
      
        /// <summary>
        /// Returns once all tasks are queued, not when they finish; Wait or the report follows
        /// completion.
        /// </summary>
        public bool Start(BulkTaskAttribute taskType)
        {
            if (taskType != null)
            {
                _ParentTask = CreateTask(taskType, null);

                if (_ParentTask == null)
                {
                    MessageBox.Show("Failed to create Bulk Task?");
                    return false;
                }
                // The parent takes the first unit, so at least one resolved unit is needed;
                // Start() checks this before showing its dialog.
                _ParentTask.Unit = _vbUnitList[0];
                _ParentTask.DAL = _DAL;

                // A null result from Initialize cancels the run before any report form or task is
                // created.
                _ParentArgs = _ParentTask.Initialize(_vbUnitList);
                if (_ParentArgs == null)
                {
                    return false;
                }
               
                _BulkTaskReport = new FormBulkTaskReportIF();
                _BulkTaskReport.Wait();
               

                _TaskList = new List<BulkTask>();
                _FinishedTaskList = new List<BulkTask>();
                BulkTask newTask;
                // a task that finishes before the others are queued must not end the run (JobFinished)
                lock (_FinishedTaskList)
                {
                for (int a = _vbUnitList.Count, i = 0; i < a; i++)
                {
                    // Each per-unit task gets the parent's array; the parent was created from the
                    // same name, so this lookup finds the class again.
                    newTask = CreateTask(taskType, _ParentArgs);
                    newTask.Unit = _vbUnitList[i];
                    newTask.DAL = _DAL;
                    _TaskList.Add(newTask);
                    _ThreadManager.JobAdd(newTask);
                }

               
                
                _BulkTaskReport.SetupTable(_TaskList);
                }
               
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks that there are units, then shows FormMultiTask for this controller; returns true
        /// only when the dialog closes with OK.
        /// </summary>
        public bool Start()
        {
            if (_vbUnitList.Count == 0)
            {
                LastError(ErrorType.Error, "No vbUnit connected to perform bulk task on", null);
                return false;
            }

            FormMultiTask frm = new FormMultiTask(this);
            return frm.ShowDialog() == DialogResult.OK;
        }
        /// <summary>
        /// Each field is cleared after use, so repeated calls from JobFinished, Wait and Stop
        /// enable the buttons and run Finalize at most once per run.
        /// </summary>
        void Finish()
        {
            if (_BulkTaskReport != null)
            {
                _BulkTaskReport.EnableButtons();
                _BulkTaskReport = null;
            }
           
            if(_ParentTask !=null)
            {
                _ParentTask.Finalize(_ParentArgs,_TaskList);
                _ParentTask = null;
            }

        }
        /// <summary>
        /// Polls every 100 ms until no jobs are active, then runs Finish and returns true; -1 waits
        /// with no limit. With 250, it checks at about 0, 100 and 200 ms and returns false after
        /// the sleep that ends near 300 ms.
        /// </summary>
        public bool Wait(int mSeconds)
        {
            DateTime start = DateTime.Now;
            while (true)
            {
                lock (_FinishedTaskList)
                {
                    if (_ThreadManager.ActiveJobs == 0)
                    {
                        Finish();
                        return true;
                    }
                }

                Thread.Sleep(100);

                if (mSeconds != -1)
                { 
                    if (!((DateTime.Now - start).TotalMilliseconds < mSeconds))
                    {
                        break;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes queued jobs, then calls Finish at once, so Finalize gets the full task list even
        /// for tasks that never ran.
        /// </summary>
        public void Stop()
        {
            _ThreadManager.JobRemoveAll();
            Finish();
        }

    }
}
