using System.Collections.Generic;

namespace Telveria.Common.Threading {
    public class GeneralThreadInfo {
        /// <summary>
        /// Gets or sets the number of jobs
        /// </summary>
        public int JobCount;
        /// <summary>
        /// Gets or sets the next thread assignment for a job
        /// assignment is a round-robin approach to assigning threads to jobs
        /// </summary>
        public int ThreadAssignment;
        /// <summary>
        /// Gets or sets the pool of thread controls that jobs are assigned to
        /// </summary>
        public List<ThreadControl> ThreadPool;
        /// <summary>
        /// Basic constructor
        /// </summary>
        public GeneralThreadInfo () {
            JobCount = 0;
            ThreadAssignment = 0;
            ThreadPool = new List<ThreadControl>();
        }
        /// <summary>
        /// Print the general thread info for this instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "TInfo: " + this.JobCount + " (thread=" + this.ThreadAssignment + ")";
        }
    }
}
