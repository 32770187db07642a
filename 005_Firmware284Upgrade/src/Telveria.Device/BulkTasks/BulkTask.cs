/*
 * Base for one job per unit in a bulk run, carrying that unit, the shared DAL, a status message
 * and stage counters for progress. The controller first calls Initialize on one parent instance
 * with the full unit list and passes the returned array to each per-unit task. It then calls
 * Finalize on the parent with all tasks. Message, Error, NextStage and Done raise OnChange so a
 * listener can redraw, and a static lock list lets tasks on different threads claim an identifier
 * one at a time.
 */
using System;
using System.Collections.Generic;
using Telveria.Common.Threading;
using Telveria.Ascent.DAL;
using Telveria.Common.XML;
using System.Runtime.InteropServices;
using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
using Telveria.Common.UI;
using Telveria.Common.UI.Table;
using Telveria.Device.BulkTasks.UI;

namespace Telveria.Device.BulkTasks
{
    [ComVisible(false)]
    public abstract class BulkTask : ThreadJob
    {
        protected InstrumentTypeMajor MajorType;
        protected InstrumentTypeMinor MinorType;
        protected AscentDALIF _DAL =null;
        protected vbUnit _Unit = null;
        string _Message = "Connecting...";
        string _TaskTitle;
        bool _ErrorState;
        int _CurrentStage;
        int _MaximumStage;
        public event EventCallBack<BulkTask> OnChange = null;

        protected BulkTask() { }

        public void CallOnChange()
        {
            if (OnChange != null)
            {
                OnChange(this);
            }
        }

        public abstract object[] Initialize(List<vbUnit> vbUnitList);
        public abstract void Finalize(object[] args,List<BulkTask> taskList);

        static object _LockCode = new object();
        static List<string> _LockList = new List<string>();

        /// <summary>
        /// Returns false if uid is already held, compared ignoring case, or else records it and
        /// returns true; for example, with "ABC" held, GetLock("abc") fails. The static list is
        /// shared by every BulkTask instance.
        /// </summary>
        protected static bool GetLock(string uid)
        {
            lock (_LockCode)
            { 
                for (int a = _LockList.Count, i = 0; i < a; i++)
                {
                    
                    if (string.Compare(_LockList[i], uid, true) == 0)
                    {
                        return false;
                    }
                }
                _LockList.Add(uid);
            }
            return true;
        }
        /// <summary>
        /// Removes the first matching entry and returns true, or returns false if uid was not held;
        /// returning right after Remove keeps the loop from reading past the shortened list.
        /// </summary>
        protected static bool ReleaseLock(string uid)
        {
            lock (_LockCode)
            {
                for (int a = _LockList.Count, i = 0; i < a; i++)
                {

                    if (string.Compare(_LockList[i], uid, true) == 0)
                    {
                        _LockList.Remove(_LockList[i]);
                        return true;
                    }
                }
            }
            return false;
        }

        public vbUnit Unit
        {
            get { return _Unit; }
            // value must not be null, since its major and minor types are copied straight away.
            set 
            {
                _Unit = value;
                MajorType = _Unit.MajorType;
                MinorType = _Unit.MinorType;
            }
        }

        [DescriptionAttribute("WARNING: The DAL is not 100% thread safe - You have been warned")]
        public AscentDALIF DAL
        {
            get { return _DAL; }
            set { _DAL = value; }
        }
        public string TaskTitle 
        {
            get { return _TaskTitle; }
            set { _TaskTitle = value; } 
        }
        public string Message 
        {
            get { return _Message; }
            set { _Message = value; CallOnChange();} 
        }
        /// <summary>
        /// Shares _Message with Message, so both read the same text; only the setter differs, by
        /// also marking ErrorState.
        /// </summary>
        public string Error
        {
            get { return _Message; }
            set { _Message = value; ErrorState = true;  CallOnChange(); }
        }
        public bool ErrorState
        {
            get { return _ErrorState; }
            set { _ErrorState = value; } 
        }
        
        public void NextStage()
        {
            _CurrentStage++;
            CallOnChange();
        }
        public void Done()
        {
            _CurrentStage = _MaximumStage;
            CallOnChange();
        }

        public int MaximumStage
        {
            get { return _MaximumStage; }
            set { _MaximumStage = value; } 
        }

        /// <summary>
        /// Integer division rounds down, so stage 2 of 3 gives 66; a maximum of 0 gives 0 rather
        /// than dividing by zero.
        /// </summary>
        public int PercentageDone 
        {
            get
            {
                if (_MaximumStage == 0)
                {
                    return 0;
                }
                return  100*_CurrentStage/_MaximumStage; 
            }
        }
    }
}
