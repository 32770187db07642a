using System;
using System.Threading;
using System.Collections.Generic;
using Telveria.Common.Error;

namespace Telveria.Common.Threading {
    /// <summary>
    /// This is a simple type that could be extended to enhance interaction with threads. A thread could
    /// implement this interface to incorporate otherwise complex and custom thread management code.
    /// 
    /// First define an enum (like MyJobThreadState) to hold the current state of your thread object
    /// and create a class that implements IThreaded<MyJobThreadState>.
    /// Your class can then get services from the ThreadManager by calling the CreateJob() method of the ThreadManager,
    /// which will return a ThreadJob that implement the IThreaded<K> interface
    /// </summary>
    /// <typeparam name="T">The type of state that your thread will store (Enumeration)</typeparam>
    public abstract class IThreaded<T> : ErrorCommands {
        /// <summary>
        /// This is the time the thread object should next be activated.
        /// </summary>
        private DateTime _NextActiveTime = DateTime.Now;
        /// <summary>
        /// This is the current state of the object being managed.
        /// </summary>
        private T _Phase;
        /// <summary>
        /// ProcessPhase will be called from a pool of threads. The IThreaded<T> object should take whatever action
        /// that is appropriate given the current state of the _Phase variable. The process should update the state in this
        /// method to reflect the next state of the object, if applicable. 
        /// </summary>
        /// <returns>true if the object has finished, false if the object should be rescheduled for execution</returns>
        public abstract bool ProcessPhase();

        /// <summary>
        /// Prints a description of the object.
        /// </summary>
        /// <returns>A string description of the IThreaded<T> object</returns>
        public override string ToString() {
            return "IThreaded: " + _Phase;
        }
        /// <summary>
        /// Gets and sets the state of the object being managed.
        /// </summary>
        public T Phase {
            get { return _Phase; }
            set { _Phase = value; }
        }
        /// <summary>
        /// Makes the thread wait for so many milliseconds.
        /// </summary>
        /// <param name="mSeconds">number of milliseconds to wait till running again</param>
        public void Wait(int mSeconds) {
            _NextActiveTime = DateTime.Now.AddMilliseconds(mSeconds);
        }
        /// <summary>
        /// Get the next active time to run the function, or set the next time to run
        /// </summary>
        public DateTime NextActiveTime {
            get { return _NextActiveTime; }
            set { _NextActiveTime = value; }
        }

        /// <summary>
        /// Check to see if the thread is ready to be processed
        /// </summary>
        /// <param name="start">The given start time</param>
        /// <returns></returns>
        public bool Check(DateTime start) {
            if (start >= _NextActiveTime)
                return true;
            return false;
        }
    }
    /// <summary>
    /// This thread manager allows you to create your own custom threading object, allowing for
    /// in depth thread management code
    /// 
    /// You first create your own enum state thread object (ex: public enum MyJobPhase)
    /// Then create your function class, extending the IThreaded<MyJobPhase> function 
    /// Create a ThreadControl to run your thread jobs, this can be created in any project
    /// since this project is the core threading system
    /// 
    /// By developing your own ThreadManager, you can create general thread information, like
    /// how the thread pool will be created and which job goes to which thread
    /// </summary>
    public class ThreadControl : IDisposable {
        /// <summary>
        /// Get the parent of this control
        /// </summary>
        private readonly ThreadManager _Parent;
        /// <summary>
        /// Get the ID of this control
        /// </summary>
        private readonly string _ID;
        /// <summary>
        /// Gets or sets the ThreadLevel of this thread control
        /// </summary>
        private ThreadLevel _ThreadLevel;
        /// <summary>
        /// Gets the thread that is being controlled by this object
        /// </summary>
        private readonly Thread _Thread;
        /// <summary>
        /// The next job index, this will always be incremented, making a round-robin assignment of jobs
        /// </summary>
        private int _NextActiveJob = 0;
        /// <summary>
        /// The active job that is being worked on right now
        /// </summary>
        private ThreadJob _ActiveJob = null;

        /// <summary>
        /// The lock for the list of jobs to be processed so job objects can be added from outside this thread
        /// </summary>
        private readonly object _JobLock = new object();
        /// <summary>
        /// This is the list of jobs that are running on this thread control
        /// </summary>
        private readonly List<ThreadJob> _ActiveList = new List<ThreadJob>();
        /// <summary>
        /// Flag to stop the active thread
        /// </summary>
        private volatile bool _ThreadRunning = true;

        /// <summary>
        /// Make the thread control for the given thread level
        /// </summary>
        /// <param name="parent">The parent manager</param>
        /// <param name="threadLevel">The thread level to operate at</param>
        /// <param name="id">The id of the thread control</param>
        public ThreadControl(ThreadManager parent, ThreadLevel threadLevel, string id) {
            //save the thread levels and parent manager
            _Parent = parent;
            _ID = id;
            _ThreadLevel = threadLevel;
            //make the thread and set the name, start of the thread code
            Thread thr = new Thread(ThreadCode);
            thr.Name = "TheadControl: " + _ID;
            thr.IsBackground = true;
            _Thread = thr;
            _Thread.Start();
        }
        /// <summary>
        /// Make default constructor private so you can't call it
        /// </summary>
        private ThreadControl() {
        }
        /// <summary>
        /// Stop the active thread if running when the object is disposed
        /// </summary>
        public void Dispose() {
            _ThreadRunning = false;
        }

        /// <summary>
        /// Print the thread control
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return "ThreadControl: " + _ActiveList.Count;
        }

        /// <summary>
        /// Get the parent of this control
        /// </summary>
        public ThreadManager Parent {
            get { return _Parent; }
        }

        /// <summary>
        /// Get the ID of this control
        /// </summary>
        public string ID {
            get { return _ID; }
        }

        /// <summary>
        /// Gets or sets the ThreadLevel of this thread control
        /// </summary>
        public ThreadLevel ThreadLevel {
            get { return _ThreadLevel; }
            set { _ThreadLevel = value; }
        }

        /// <summary>
        /// Get the job that is running on this thread right now
        /// </summary>
        public ThreadJob ActiveJob {
            get { return _ActiveJob; }
        }

        /// <summary>
        /// List of active jobs in the list of _ActiveList
        /// </summary>
        public ThreadJob[] ActiveList {
            get {
                lock (_JobLock) {
                    return _ActiveList.ToArray();
                }
            }
        }
        /// <summary>
        /// The number of active jobs
        /// </summary>
        public int Active {
            get {
                lock (_JobLock) {
                    return _ActiveList.Count;
                }
            }
        }
        /// <summary>
        /// This will remove the given job from the list of active jobs that need to be worked on.
        /// It will not guarantee the job will stop running though.
        /// </summary>
        /// <param name="job">The job to remove from the _ActiveList</param>
        /// <returns>True if job removed from list, false if job was not in the list</returns>
        public bool JobRemove(ThreadJob job) {
            int index = -1;
            lock (_JobLock) {
                index = _ActiveList.IndexOf(job);
                if (index >= 0) {
                    if (index < _NextActiveJob)
                        _NextActiveJob--;
                    _ActiveList.Remove(job);
                }

            }
            //be sure job is not currently being done
            while (_ActiveJob == job && Thread.CurrentThread != _Thread) {
                Thread.Sleep(100);
            }
            if (index >= 0) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// This will add the given job to the list of _ActiveList to work on the job
        /// </summary>
        /// <param name="job">The job to add</param>
        public void JobAdd(ThreadJob job) {
            lock (_JobLock) {
                job.Parent = this;
                _ActiveList.Add(job);
            }
        }
        #region EVENTS
        /// <summary>
        /// The job finished event
        /// </summary>
        public event ThreadJobFinished JobFinished;
        /// <summary>
        /// This event is called internally when a job is finished from the ActiveJob, in this way the caller
        /// of ActiveJob should see when the job is finished, that is all
        /// </summary>
        /// <param name="job"></param>
        private void JobFinishedCall(ThreadJob job) {
            //IMPORTANT - We can not be blocking this thread when things will be processed back in the parent thread
            //            otherwise no other function that uses the wait functionality for invokes will work
            if (JobFinished != null)
                JobFinished(job);
        }
        /// <summary>
        /// The job exception event
        /// </summary>
        public event ThreadJobException JobException;
        /// <summary>
        /// This function should be called internally to call the exception, so under normal exception handling this
        /// function should be thown the exception
        /// </summary>
        /// <param name="job">The job that had the exception</param>
        private void JobExceptionCall(ThreadJob job, Exception e) {
            if (JobException != null)
                JobException(job, e);
        }
        #endregion
        /// <summary>
        /// This thread is used for the CommandJob to execute all of the scheduled job in the list of Actives jobs
        /// </summary>
        public void ThreadCode() {
            ThreadStatus.Update("Starting");
            try {
                while (_ThreadRunning) {
                    //work through the active jobs
                    lock (_JobLock) {
                        ThreadStatus.Update(_ActiveList.Count + " Jobs");
                        //do any active jobs first come first serve
                        if (_ActiveList.Count > 0) {
                            if (_NextActiveJob >= _ActiveList.Count)
                                _NextActiveJob = 0;
                            int nextJob = _NextActiveJob;
                            do {
                                _ActiveJob = _ActiveList[_NextActiveJob++];
                                if (_ActiveJob.Stop || _ActiveJob.Ready)
                                    break;
                                else
                                    _ActiveJob = null;
                                if (_NextActiveJob >= _ActiveList.Count)
                                    _NextActiveJob = 0;
                            } while (_NextActiveJob != nextJob);
                        }
                    }
                    if (_ActiveJob != null) {
                        try {
                            //if nothing needed to be done, just go on
                            if (_ActiveJob.Stop || _ActiveJob.ProcessPhase() || _ActiveJob.Stop) {
                                _ActiveJob.Phase = ThreadPhase.Finished;
                                ThreadJob temp = _ActiveJob;
                                _ActiveJob = null;
                                try {
                                    JobFinishedCall(temp);
                                } catch { }
                            }
                            //...next time around
                            _ActiveJob = null;
                        } catch (Exception eJob) {
                            if (_ActiveJob != null) {
                                _ActiveJob.Phase = ThreadPhase.Finished;
                                ThreadJob temp = _ActiveJob;
                                _ActiveJob = null;
                                try {
                                    JobExceptionCall(temp, eJob);
                                } catch { }
                            }
                        }
                    } else {
                        ThreadStatus.Update(_ActiveList.Count + " Jobs: No Active Jobs");
                        Thread.Sleep(100);
                    }
                }
            } catch (Exception e) {
                ThreadStatus.Update(e);
            } finally {
                ThreadStatus.Remove();
            }
        }
    }
    /// <summary>
    /// Represents a thread that will run some method to take care of an instrument or file. An implemented job 
    /// uses ThreadPhase to control the phase of the thread. A background
    /// thread manages the invocation of all IThreaded<T> implemented objects.
    /// </summary>
    public abstract class ThreadJob : IThreaded<ThreadPhase> {
        /// <summary>
        /// Get and set the parent - The currently processing thread control
        /// </summary>
        private ThreadControl _Parent;
        /// <summary>
        /// Get and set the thread level - Where the thread level is to be executed at
        /// </summary>
        private ThreadLevel _ThreadLevel;
        /// <summary>
        /// This object represents a time that this object was created.  Not to be the actual next update time
        /// </summary>
        private DateTime _CreatedTime = DateTime.Now;
        /// <summary>
        /// Get and set the exception - this can be used to rethrow an exception if you think the exception should be handled 
        /// in the calling thread 
        /// </summary>
        private Exception _Exception;
        /// <summary>
        /// Gets and Sets the pause flag - tell the thread to pause so it can't be processed
        /// </summary>
        private bool _Pause;
        /// <summary>
        /// Gets and Sets the stop flag - tell the thread to pause so it stops being processed
        /// </summary>
        private bool _Stop;

        protected ThreadJob() {
        }
        /// <summary>
        /// A job first run after interval ms that waits at most maxInterval ms for an answer (the name is its caller's)
        /// </summary>
        protected ThreadJob(string name, int interval, int maxInterval) {
            Wait(interval);
            MaxInterval = maxInterval;
        }
        /// <summary>
        /// The longest the job waits for an answer (ms)
        /// </summary>
        public int MaxInterval { get; private set; }

        /// <summary>
        /// Get and set the parent - The currently processing thread control
        /// </summary>
        public ThreadControl Parent {
            get { return _Parent; }
            set { _Parent = value; }
        }

        /// <summary>
        /// Get and Set the thread level being used.
        /// </summary>
        public ThreadLevel ThreadLevel {
            get { return _ThreadLevel; }
            set {
                if (_ThreadLevel != value && _Parent != null) {
                    _ThreadLevel = value;
                    ThreadManager parent = _Parent.Parent;
                    if (parent != null) {
                        parent.JobRemove(this);
                        parent.JobAdd(this);
                    }
                } else {
                    _ThreadLevel = value;
                }
            }
        }

        /// <summary>
        /// Gets and Sets the pause flag - tell the thread to pause so it can't be accessed for processing
        /// </summary>
        public bool Pause {
            get { return _Pause; }
            set { _Pause = value; }
        }
        /// <summary>
        /// Gets and Sets the stop flag - tell the thread to pause so it can't be accessed for processing
        /// </summary>
        public bool Stop {
            get { return _Stop; }
            set { _Stop = value; }
        }
        /// <summary>
        /// Gets a value indicating if the given object is ready to be processed so the ThreadPool
        /// object can execute it.
        /// </summary>
        public bool Ready {
            get {
                if (_Pause || _Stop)
                    return false;
                //if not finished and now is beyond scheduled time then ready
                //as time to next action seems negative
                if (Phase != ThreadPhase.Finished) {
                    double delay = (DateTime.Now - NextActiveTime).TotalMilliseconds;
                    if (delay >= 0)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Get and Set the exception in the given thread
        /// </summary>
        public Exception Exception {
            get { return _Exception; }
            set { _Exception = value; }
        }
    }
    /// <summary>
    /// Runs ThreadJobs on pools of ThreadControls, one pool per ThreadLevel. A job goes to the pool of its
    /// ThreadLevel, to the threads in turn (round-robin), and is removed when it finishes or throws.
    /// </summary>
    public class ThreadManager : IDisposable {
        /// <summary>
        /// The pool and job count of each thread level
        /// </summary>
        private readonly GeneralThreadInfo[] _ThreadInfo = new GeneralThreadInfo[(int)ThreadLevel.Maxlevel];
        /// <summary>
        /// The managers not yet disposed: their threads end before the application domain unloads or the process exits,
        /// where Mono would otherwise abort each of them in its sleep (which can hang or crash it)
        /// </summary>
        private static readonly List<ThreadManager> _Running = new List<ThreadManager>();

        static ThreadManager() {
            AppDomain.CurrentDomain.DomainUnload += EndAll;
            AppDomain.CurrentDomain.ProcessExit += EndAll;
        }

        private static void EndAll(object sender, EventArgs e) {
            ThreadManager[] running;
            lock (_Running) running = _Running.ToArray();
            foreach (ThreadManager manager in running)
                manager.Dispose();
            ThreadStatus.WaitEnded(2000);
        }

        /// <summary>
        /// Make the thread pools
        /// </summary>
        /// <param name="level1Threads">Number of threads running Level1 jobs</param>
        /// <param name="level2Threads">Number of threads running Level2 jobs</param>
        /// <param name="level3Threads">Number of threads running Level3 jobs</param>
        public ThreadManager(int level1Threads, int level2Threads, int level3Threads) {
            int[] counts = new int[] { level1Threads, level2Threads, level3Threads };
            for (int level = 0; level < _ThreadInfo.Length; level++) {
                _ThreadInfo[level] = new GeneralThreadInfo();
                for (int i = 0; i < counts[level]; i++) {
                    ThreadControl control = new ThreadControl(this, (ThreadLevel)level, (level + 1) + "." + i);
                    control.JobFinished += JobFinishedCall;
                    control.JobException += JobExceptionCall;
                    _ThreadInfo[level].ThreadPool.Add(control);
                }
            }
            lock (_Running) _Running.Add(this);
        }

        /// <summary>
        /// Stop all the threads
        /// </summary>
        public void Dispose() {
            lock (_Running) _Running.Remove(this);
            foreach (GeneralThreadInfo info in _ThreadInfo) {
                foreach (ThreadControl control in info.ThreadPool) {
                    control.Dispose();
                }
            }
        }

        /// <summary>
        /// Print the thread manager
        /// </summary>
        public override string ToString() {
            return "ThreadManager: " + ActiveJobs + " Jobs";
        }

        /// <summary>
        /// The number of threads running Level1 jobs
        /// </summary>
        public int MaxWorkerThreads {
            get { return _ThreadInfo[(int)ThreadLevel.Level1].ThreadPool.Count; }
        }

        /// <summary>
        /// The number of jobs added and not yet finished or removed
        /// </summary>
        public int ActiveJobs {
            get {
                lock (_ThreadInfo) {
                    int count = 0;
                    foreach (GeneralThreadInfo info in _ThreadInfo)
                        count += info.JobCount;
                    return count;
                }
            }
        }

        /// <summary>
        /// Add the job to the next thread of its thread level
        /// </summary>
        public void JobAdd(ThreadJob job) {
            lock (_ThreadInfo) {
                GeneralThreadInfo info = _ThreadInfo[(int)job.ThreadLevel];
                if (info.ThreadAssignment >= info.ThreadPool.Count)
                    info.ThreadAssignment = 0;
                ThreadControl control = info.ThreadPool[info.ThreadAssignment++];
                info.JobCount++;
                control.JobAdd(job);
            }
        }

        /// <summary>
        /// Remove the job from its thread, waiting while it is being processed
        /// </summary>
        /// <returns>True if the job was removed, false if it was not running here</returns>
        public bool JobRemove(ThreadJob job) {
            ThreadControl control = job.Parent;
            if (control == null || control.Parent != this || !control.JobRemove(job))
                return false;
            lock (_ThreadInfo) {
                _ThreadInfo[(int)control.ThreadLevel].JobCount--;
            }
            return true;
        }

        /// <summary>
        /// Stop and remove every job
        /// </summary>
        public void JobRemoveAll() {
            foreach (GeneralThreadInfo info in _ThreadInfo) {
                foreach (ThreadControl control in info.ThreadPool) {
                    foreach (ThreadJob job in control.ActiveList) {
                        job.Stop = true;
                        JobRemove(job);
                    }
                }
            }
        }

        #region EVENTS
        /// <summary>
        /// A job has finished (it is already removed)
        /// </summary>
        public event ThreadJobFinished JobFinished;
        private void JobFinishedCall(ThreadJob job) {
            JobRemove(job);
            if (JobFinished != null)
                JobFinished(job);
        }
        /// <summary>
        /// A job has thrown (it is already removed, the exception is in job.Exception)
        /// </summary>
        public event ThreadJobException JobException;
        private void JobExceptionCall(ThreadJob job, Exception e) {
            job.Exception = e;
            JobRemove(job);
            if (JobException != null)
                JobException(job, e);
        }
        #endregion
    }
}
