namespace Telveria.Common.Threading
{
    /// <summary>
    /// Phase of the job, we need to start by phase but end by completion not necessarily respecting this order.
    /// </summary>
    public enum ThreadPhase
    {
        Waiting = 0x00,

        Phase1 = 0x01,
        Phase2 = 0x02,
        Phase3 = 0x03,
        Phase4 = 0x04,
        Phase5 = 0x05,
        Phase6 = 0x06,

        // names of the same phases used by the bulk tasks
        Setup = Waiting,
        starting = Waiting,
        Read = Phase1,
        processing = Phase1,
        waiting = Phase2,
        verifying = Phase3,
        complete = Phase4,

        Finished = 0x7FFFFFFF,
    }
}
