using System;
using System.Threading;
using Telveria.Common.Threading;
using Xunit;

namespace Telveria.Tests.Common
{
    public class ThreadingTests
    {
        class CountJob : ThreadJob
        {
            public int Steps;
            public bool Throw;
            public bool Move;
            public override bool ProcessPhase()
            {
                if (Throw)
                    throw new InvalidOperationException("job failed");
                if (Move && Steps == 1)
                    ThreadLevel = ThreadLevel.Level2;
                Phase = ThreadPhase.Phase1;
                return ++Steps == 3;
            }
        }

        [Fact]
        public void JobsRunFinishThrowAndAreRemoved()
        {
            ThreadManager manager = new ThreadManager(2, 1, 1);
            try
            {
                int finished = 0;
                Exception thrown = null;
                manager.JobFinished += job => Interlocked.Increment(ref finished);
                manager.JobException += (job, e) => thrown = e;

                CountJob a = new CountJob(), b = new CountJob(), bad = new CountJob { Throw = true }, moving = new CountJob { Move = true };
                manager.JobAdd(a);
                manager.JobAdd(b);
                manager.JobAdd(bad);
                manager.JobAdd(moving);
                Assert.Equal(2, manager.MaxWorkerThreads);

                DateTime end = DateTime.Now.AddSeconds(20);
                while ((manager.ActiveJobs > 0 || finished < 3 || thrown == null) && DateTime.Now < end)
                    Thread.Sleep(50);

                Assert.Equal(0, manager.ActiveJobs);
                Assert.Equal(3, finished);
                Assert.Equal(3, a.Steps);
                Assert.Equal(3, moving.Steps);
                Assert.Equal(ThreadPhase.Finished, a.Phase);
                Assert.Equal("job failed", thrown.Message);
                Assert.Same(thrown, bad.Exception);

                CountJob waiting = new CountJob();
                waiting.Pause = true;
                manager.JobAdd(waiting);
                Assert.Equal(1, manager.ActiveJobs);
                manager.JobRemoveAll();
                Assert.Equal(0, manager.ActiveJobs);
                Assert.Equal(0, waiting.Steps);
            }
            finally
            {
                manager.Dispose();
            }
        }

        class SingleJob : ThreadSingleJob
        {
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public int Calls;
            public bool FinishedOnJobThread;
            readonly int _Steps;
            public SingleJob(int steps) { Thread.Sleep(200); _Steps = steps; Start(); }
            public override bool Process() { return ++Calls == _Steps; }
            public override void Finished() { FinishedOnJobThread = Thread.CurrentThread.GetApartmentState() == ApartmentState.STA; Done.Set(); }
            public override void Finialize() { }
        }

        [Fact]
        public void SingleJobRunsOnItsOwnThread()
        {
            SingleJob job = new SingleJob(2); // set in its constructor's body: the job starts once it is set
            Assert.True(job.Done.WaitOne(10000));
            Assert.Equal(2, job.Calls);
            Assert.True(job.FinishedOnJobThread);
        }
    }
}
