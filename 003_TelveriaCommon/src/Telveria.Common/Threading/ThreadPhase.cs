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

        Finished = 0x7FFFFFFF,
    }
}
