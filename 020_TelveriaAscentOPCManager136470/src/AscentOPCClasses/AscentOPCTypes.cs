namespace Telveria.AscentOPC.DAL
{
    /// <summary>
    /// Schedule entry type: the SE_TYPE codes of SCHEDULE_ENTRY.
    /// </summary>
    public enum SEType
    {
        Unkown = -1,
        Pset = 0,
        Inactive = 1,
        KeyPad = 2,
        Tach = 3,
        LinearSpeed = 4,
        Mean = 5,
        QuickScan = 6,
        LongTime = 7,
        PulseCount = 8,
        AlarmedFile = 9,
        OPC = 10,
        SDI = 11,
        CumulativePulseCount = 12,
        Acceleration = 14
    }

    /// <summary>
    /// QuickScan recording: the QS_REC_TYPE codes of SCHEDULE_ENTRY.
    /// </summary>
    public enum QuickScanType
    {
        Unknown = -1,
        Overall = 0,
        Average = 1
    }

    /// <summary>
    /// What the change queue ASCENTOPC_UPDATE records: its EVENT_TYPE codes.
    /// </summary>
    public enum OPCTableEventType
    {
        Insert = 0,
        Delete = 1
    }
}
