/*
 * Keeps Windows from idling into sleep for the lifetime of an object. The constructor calls
 * SetThreadExecutionState with the requested flags and keeps the state it returns, and Dispose
 * puts that earlier state back. Wrap the work that must not be interrupted in a using block. Both
 * steps throw when the call reports NotSupported.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.Common.Windows
{
    public class DisableIdle : IDisposable
    {
        // Import SetThreadExecutionState Win32 API and necessary flags
        [DllImport("Kernel32.DLL", CharSet = CharSet.Auto, SetLastError = true)]
        protected static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE state);

        /// <summary>
        /// Holds the state returned by the constructor's call, and Dispose replays it to undo the
        /// change.
        /// </summary>
        EXECUTION_STATE _previousState;

        const int WM_POWERBROADCAST = 536;

        const int PBT_APMQUERYSUSPEND = 0;
        const int PBT_APMQUERYSTANDBY = 1;
        const int PBT_APMQUERYSUSPENDFAILED = 2;
        const int PBT_APMQUERYSTANDBYFAILED = 3;
        const int PBT_APMSUSPEND = 4;
        const int PBT_APMSTANDBY = 5;
        const int PBT_APMRESUMECRITICAL = 6;
        const int PBT_APMRESUMESUSPEND = 7;
        const int PBT_APMRESUMESTANDBY = 8;
        const int PBT_APMBATTERYLOW = 9;
        const int PBT_APMPOWERSTATUSCHANGE = 10;
        const int PBT_APMOEMEVENT = 11;
        const int PBT_APMRESUMEAUTOMATIC = 18;

        /// <summary>
        /// Contructor 
        /// </summary>
        public DisableIdle()
            : this(EXECUTION_STATE.Continuous | EXECUTION_STATE.SystemRequired)
        {
        }

        /// <summary>
        /// Contructor with state.
        /// </summary>
        public DisableIdle(EXECUTION_STATE state)
        {
            // SetThreadExecutionState returns the thread's prior state. The setting applies to the
            // calling thread, so Dispose belongs on the same thread that built the object.
            this._previousState = SetThreadExecutionState(state);
            if (this._previousState == EXECUTION_STATE.NotSupported) throw new Exception("SetThreadExecutionState");
        }

        /// <summary>
        /// Dispose the object and reset thread execution.
        /// </summary>
        public void Dispose()
        {
            EXECUTION_STATE ret = SetThreadExecutionState(this._previousState);

            if (ret == EXECUTION_STATE.NotSupported)
            {
                throw new Exception("SetThreadExecutionState");
            }

        }
    }
}
