using System;
using System.Collections.Generic;
using System.Threading;
using Telveria.Common.Log;

namespace Telveria.Common.Threading {
    /// <summary>
    /// What each worker thread is doing: a change of status is traced in the log, an exception logged as an error
    /// </summary>
    public static class ThreadStatus {
        /// <summary>
        /// The last status of each thread by managed thread id
        /// </summary>
        private static readonly Dictionary<int, string> _Status = new Dictionary<int, string>();

        /// <summary>
        /// Set the status of the calling thread
        /// </summary>
        public static void Update(string status) {
            int id = Thread.CurrentThread.ManagedThreadId;
            lock (_Status) {
                string last;
                if (_Status.TryGetValue(id, out last) && last == status)
                    return;
                _Status[id] = status;
            }
            LLog.Trace(Thread.CurrentThread.Name ?? ("Thread " + id), status);
        }

        /// <summary>
        /// The calling thread failed with the exception
        /// </summary>
        public static void Update(Exception e) {
            Update(e.Message);
            LLog.Error(Thread.CurrentThread.Name ?? ("Thread " + Thread.CurrentThread.ManagedThreadId), e);
        }

        /// <summary>
        /// The calling thread ends
        /// </summary>
        public static void Remove() {
            lock (_Status) {
                _Status.Remove(Thread.CurrentThread.ManagedThreadId);
            }
        }
    }
}
