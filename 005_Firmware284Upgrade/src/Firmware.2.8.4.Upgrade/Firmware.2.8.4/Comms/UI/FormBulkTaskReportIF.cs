/*
 * Runs the bulk-task report window and lets other threads drive it. Process creates the
 * FormBulkTaskReport and runs its message loop with Application.Run, so that call blocks until the
 * form closes; afterwards it disposes the form and clears the field. The methods that touch the
 * form take processLock, check that the form exists and marshal the work onto the form's thread
 * with Invoke, ignoring any exception. Callers use Wait to block until the window has a handle
 * before sending it commands, and Finialize closes it.
 */
namespace Telveria.Device.BulkTasks.UI
{
    using Telveria.Common.Defines;
    using Telveria.Common.Threading;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public class FormBulkTaskReportIF : ThreadSingleJob
    {
        /// <summary>
        /// Backing field for OnCancel, raised by CallCancel.
        /// </summary>
        private EventCallBack OnHasCancelledImpltit;
        /// <summary>
        /// Guards _BulkTaskReport so no caller sees the form between its creation in Process and
        /// its disposal.
        /// </summary>
        private object processLock = new object();
        private FormBulkTaskReport _BulkTaskReport;

        public FormBulkTaskReportIF()
        {
            base.Start();
        }

        public event EventCallBack OnCancel
        {
            // Synchronized locks the instance while a handler is added or removed, so concurrent
            // subscriptions do not lose one another.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnHasCancelledImpltit = (EventCallBack) Delegate.Combine(this.OnHasCancelledImpltit, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnHasCancelledImpltit = (EventCallBack) Delegate.Remove(this.OnHasCancelledImpltit, value);
            }
        }

        public void CallCancel()
        {
            // Does nothing when no handler is subscribed; handlers run on the calling thread.
            if (this.OnHasCancelledImpltit != null)
            {
                this.OnHasCancelledImpltit();
            }
        }

        public void CloseForm()
        {
            object obj2;
            Monitor.Enter(obj2 = this.processLock);
            try
            {
                if (this._BulkTaskReport != null)
                {
                    try
                    {
                        // Close must run on the form's own thread, and Invoke blocks until it has.
                        EventCallBack method = new EventCallBack(this._BulkTaskReport.Close);
                        this._BulkTaskReport.Invoke(method);
                    }
                    catch
                    {
                    }
                    // Disposal is attempted even when Close failed, and the field is cleared in
                    // both cases so later calls become no-ops.
                    try
                    {
                        this._BulkTaskReport.Dispose();
                    }
                    catch
                    {
                    }
                    this._BulkTaskReport = null;
                }
            }
            finally
            {
                Monitor.Exit(obj2);
            }
        }

        public void EnableButtons()
        {
            object obj2;
            Monitor.Enter(obj2 = this.processLock);
            try
            {
                if (this._BulkTaskReport != null)
                {
                    try
                    {
                        EventCallBack method = new EventCallBack(this._BulkTaskReport.EnableButtons);
                        this._BulkTaskReport.Invoke(method);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                Monitor.Exit(obj2);
            }
        }

        public override void Finialize()
        {
            this.CloseForm();
        }

        public override void Finished()
        {
        }

        public void Hide()
        {
            object obj2;
            Monitor.Enter(obj2 = this.processLock);
            try
            {
                if (this._BulkTaskReport != null)
                {
                    try
                    {
                        EventCallBack method = new EventCallBack(this._BulkTaskReport.Hide);
                        this._BulkTaskReport.Invoke(method);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                Monitor.Exit(obj2);
            }
            // Pumps the calling thread's pending window messages once the lock is released.
            Application.DoEvents();
        }

        public override bool Process()
        {
            try
            {
                object obj2;
                Monitor.Enter(obj2 = this.processLock);
                try
                {
                    // The form is built under the lock so Wait and the other methods never see it
                    // half set up.
                    this._BulkTaskReport = new FormBulkTaskReport(this);
                    this._BulkTaskReport.TopMost = true;
                    this._BulkTaskReport.TopLevel = true;
                }
                finally
                {
                    Monitor.Exit(obj2);
                }
                // Blocks here until the form closes, either from its own UI or from CloseForm.
                Application.Run(this._BulkTaskReport);
                object obj3;
                Monitor.Enter(obj3 = this.processLock);
                try
                {
                    // Once the loop ends the form is disposed and the field cleared, so later
                    // calls skip it.
                    this._BulkTaskReport.Dispose();
                    this._BulkTaskReport = null;
                }
                finally
                {
                    Monitor.Exit(obj3);
                }
            }
            catch
            {
            }
            Application.DoEvents();
            return true;
        }

        public void SetupTable(List<BulkTask> tasks)
        {
            object obj2;
            Monitor.Enter(obj2 = this.processLock);
            try
            {
                if (this._BulkTaskReport != null)
                {
                    try
                    {
                        EventCallBack<List<BulkTask>> method = new EventCallBack<List<BulkTask>>(this._BulkTaskReport.SetupTable);
                        // The task list is passed as the single argument of SetupTable, and the
                        // call runs on the form's thread.
                        this._BulkTaskReport.Invoke(method, new object[] { tasks });
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                Monitor.Exit(obj2);
            }
        }

        public void Show()
        {
            object obj2;
            Monitor.Enter(obj2 = this.processLock);
            try
            {
                if (this._BulkTaskReport != null)
                {
                    try
                    {
                        EventCallBack method = new EventCallBack(this._BulkTaskReport.Show);
                        this._BulkTaskReport.Invoke(method);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                Monitor.Exit(obj2);
            }
            Application.DoEvents();
        }

        public void Wait()
        {
            // Polls every 100 ms until the form exists and has a window handle; there is no
            // timeout, so it loops forever if Process never creates the form.
            while (true)
            {
                object obj2;
                Monitor.Enter(obj2 = this.processLock);
                try
                {
                    // until the window is up: the calls made through it (Invoke) are lost before
                    if (this._BulkTaskReport != null && this._BulkTaskReport.IsHandleCreated)
                    {
                        // One more 100 ms pause and a message pump run before the loop exits.
                        Thread.Sleep(100);
                        Application.DoEvents();
                        break;
                    }
                }
                finally
                {
                    Monitor.Exit(obj2);
                }
                // The sleep is outside the lock so Process can take it and create the form.
                Thread.Sleep(100);
            }
        }
    }
}
