using System;
using System.Collections.Generic;
using System.Threading;
using Telveria.Common.Log;

namespace Telveria.Common.Threading {
    /// <summary>
    /// What each worker thread is doing (kept, not traced: the pools' threads change it twice a round); an exception
    /// is logged as an error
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
                Monitor.PulseAll(_Status);
            }
        }

        /// <summary>
        /// Waits until every other thread with a status has ended, at most mSeconds
        /// </summary>
        /// <returns>true if they all have</returns>
        public static bool WaitEnded(int mSeconds) {
            DateTime end = DateTime.Now.AddMilliseconds(mSeconds);
            int id = Thread.CurrentThread.ManagedThreadId;
            lock (_Status) {
                while (_Status.Count > (_Status.ContainsKey(id) ? 1 : 0)) {
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                        return false;
                    Monitor.Wait(_Status, left);
                }
                return true;
            }
        }
    }
}
