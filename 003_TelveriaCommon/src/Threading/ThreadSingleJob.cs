using System;
using System.Threading;

namespace Telveria.Common.Threading {
    /// <summary>
    /// A job on its own background (STA) thread, started by the subclass's constructor (Start(), once its fields are set):
    /// Process() is called until it returns true, then Finished(). Dispose() calls Finialize(), which should make Process() end.
    /// </summary>
    public abstract class ThreadSingleJob : IDisposable {
        /// <summary>
        /// The thread running the job
        /// </summary>
        private readonly Thread _Thread;

        protected ThreadSingleJob() {
            _Thread = new Thread(ThreadCode);
            _Thread.Name = "ThreadSingleJob: " + GetType().Name;
            _Thread.IsBackground = true;
            _Thread.SetApartmentState(ApartmentState.STA);
        }

        /// <summary>
        /// Starts the job's thread: called at the end of the subclass's constructor, so Process() sees its fields set
        /// </summary>
        protected void Start() {
            _Thread.Start();
        }

        /// <summary>
        /// Do the work (or a part of it)
        /// </summary>
        /// <returns>true if the job has finished, false to be called again</returns>
        public abstract bool Process();

        /// <summary>
        /// Called on the job's thread once Process() has finished
        /// </summary>
        public abstract void Finished();

        /// <summary>
        /// Called by Dispose() to end the job
        /// </summary>
        public abstract void Finialize();

        public void Dispose() {
            Finialize();
        }

        private void ThreadCode() {
            try {
                while (!Process()) {
                }
                Finished();
            } catch (Exception e) {
                ThreadStatus.Update(e);
            } finally {
                ThreadStatus.Remove();
            }
        }
    }
}
