/*
 * Declares the enums, callback delegate signatures and status service contract used to work with
 * OPC servers. The enums carry OPC Data Access and Alarm and Events constants: server states,
 * access rights, quality codes, browse directions and types, event kinds, severities, filters and
 * condition states. The delegates fix the signatures for adding, updating and deleting items and
 * for querying server information. Several of them return data through out parameters, some as raw
 * IntPtr values. StatusServer implements the WCF contract IStatusServer by calling a supplied
 * function whenever a client asks for the connection count.
 */
using System;
using System.ServiceModel;

namespace QuaveTo
{
    #region OPCLib DataSource Enums and Callback Definitions

    public enum ClientUpdateHandlingMode
    {
        ManyChanges = 0,
        ManyItems = 1
    }

    public enum WriteCacheUpdateHandlingMode
    {
        GenericServer = 0,
        Custom = 1
    }

    public enum ValidateMode
    {
        UnknownItems = 0,
        Never = 1,
        Always = 2
    }

    public enum TagType
    {
        AlarmLevel = 0,
        AlarmStatus = 1,
        Unit = 2,
        Value = 3,
        RPM = 4
    }

    public enum ExeStartMode
    {

        Partial = 0,
        Full = 1
    }

    public enum OpcServerState
    {

        OPC_STATUS_RUNNING = 1,
        OPC_STATUS_FAILED = 2,
        OPC_STATUS_NOCONFIG = 3,
        OPC_STATUS_SUSPENDED = 4,
        OPC_STATUS_TEST = 5,
        OPC_STATUS_COMM_FAULT = 6
    }

    /// <summary>
    /// READWRITEABLE equals READABLE plus WRITEABLE (1 + 2 = 3), though the enum is not marked as
    /// flags.
    /// </summary>
    public enum OPCAccess : short
    {
        READABLE = 1,
        WRITEABLE = 2,
        READWRITEABLE = 3
    }

    /// <summary>
    /// Values follow the OPC quality byte layout, where BAD (0), UNCERTAIN (64) or GOOD (192) is a
    /// base and a substatus code is added to it, e.g. LAST_USABLE 68 = 64 + 4 and LOCAL_OVERRIDE
    /// 216 = 192 + 24.
    /// </summary>
    public enum OPCQuality : short
    {
        BAD = 0,
        UNCERTAIN = 64,
        GOOD = 192,
        CONFIG_ERROR = 4,
        NOT_CONNECTED = 8,
        DEVICE_FAILURE = 12,
        SENSOR_FAILURE = 16,
        LAST_KNOWN = 20,
        COMM_FAILURE = 24,
        OUT_OF_SERVICE = 28,
        LAST_USABLE = 68,
        SENSOR_CAL = 80,
        EGU_EXCEEDED = 84,
        SUB_NORMAL = 88,
        LOCAL_OVERRIDE = 216
    }

    //OPCEnum ends

    //Callback Definition

    public delegate void SetServerState(int state);

    public delegate void ShutDownRequest(String reason);

    /// <summary>
    /// Item callbacks identify items by the application-side handle, and quality is passed as a
    /// short, the same underlying type as OPCQuality.
    /// </summary>
    public delegate int AddItem(int AppItemHandle, String ItemId,
                                int AccessRights, Object InitValue, short quality,
                                DateTime timestamp, int scanRate);

    public delegate int SetItemValue(int AppItemHandle, Object newValue,
                                     short quality,
                                     DateTime timestamp);

    public delegate int DeleteItem(int AppItemHandle);

    public delegate int GetServerInfo(out int state,
                                      out int instanceCount,
                                      out IntPtr groupCount);

    public delegate int GetServerInstanceInfo(int handle,
                                              out int num,
                                              out IntPtr info);

    public delegate int GetRefreshNeed(int mode,
                                       int maxAge,
                                       out int numHandles,
                                       out IntPtr AppItemHandles);

    public enum BROWSEMODE
    {
        REAL = 0,
        VIRTUAL = 2
    }

    public enum OPCBROWSEDIRECTION
    {
        OPC_BROWSE_UP = 1,
        OPC_BROWSE_DOWN = 2,
        OPC_BROWSE_TO = 3
    }

    public enum OPCBROWSETYPE
    {
        OPC_BRANCH = 1,
        OPC_LEAF = 2,
        OPC_FLAT = 3
    }

    public enum OPCV3BrowseType
    {
        OPC_BROWSE_FILTER_ALL = 1,
        /// <summary>
        /// Unnumbered members continue from the previous value, so BRANCHES is 2 and ITEMS is 3.
        /// </summary>
        OPC_BROWSE_FILTER_BRANCHES,
        OPC_BROWSE_FILTER_ITEMS
    }

    public enum OPCV3NodeType
    {
        OPC_BROWSE_HASCHILDREN = 1,
        /// <summary>
        /// ISITEM takes the value 2 by implicit numbering.
        /// </summary>
        OPC_BROWSE_ISITEM
    }


    //OPCEnds

    [ServiceContractAttribute]
    public interface IStatusServer
    {
        [OperationContract]
        int GetConnectionCount();
    }

    /// <summary>
    /// With a single instance context, one StatusServer object handles every WCF call, so the
    /// function given to its constructor serves all clients.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]


    public class StatusServer : IStatusServer
    {
        Func<int> _action;
        public StatusServer(Func<int> action)
        {
            _action = action;
        }

        public int GetConnectionCount()
        {
            // The count is produced anew on each call by the supplied function, and nothing is
            // cached here.
            return _action();
        }
    }


    [Flags]
    public enum EventType : int
    {
        SimpleEvent = 0x00000001, //Event
        TrackingEvent = 0x00000002, //TrackingEvent
        ConditionEvent = 0x00000004,
        /// <summary>
        /// All combines the three bits, giving 7.
        /// </summary>
        All = SimpleEvent | TrackingEvent | ConditionEvent
    }

    public enum OpcSeverityLevel : int
    {
        /// <summary>
        /// Minimum is an alias of Low, so both have the value 1.
        /// </summary>
        Minimum = OpcSeverityLevel.Low,
        Low =1 ,
        MediumLow = 201,
        Medium = 401,
        /// <summary>
        /// Computed as halfway between Medium and High: (801 - 401) / 2 + 401 = 601.
        /// </summary>
        MediumHigh = ((OpcSeverityLevel.High - OpcSeverityLevel.Medium) / 2) + OpcSeverityLevel.Medium,
        High = 801,
        Maximum = 1000
    }

    [Flags]
    public enum EventFilter : int
    {
        ByEvent = 0x00000001,
        ByCategory = 0x00000002,
        BySeverity = 0x00000004,
        ByArea = 0x00000008,
        BySource = 0x00000010
    }

    /// <summary>
    /// Type of event browsing
    /// </summary>
    public enum EventBrowseType
    {
        Area = 0x00000001,
        Source = 0x00000002
    }

    /// <summary>
    /// Bit flags indicating the current condition status, as defined by the OPC Alarm&amp;Event specification.
    /// </summary>
    [Flags]
    public enum ConditionState : int
    {
        /// <summary>
        /// Each state is a separate bit, so a condition that is enabled, active and acknowledged
        /// has the value 7.
        /// </summary>
        Enabled = 0b0000_0001,
        Active = 0b0000_0010,
        Acked = 0b0000_0100
    }

    #endregion
}
