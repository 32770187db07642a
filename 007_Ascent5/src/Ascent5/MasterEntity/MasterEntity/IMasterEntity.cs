/*
 * Declares the contract for master/slave template management, covering settings XML, master and
 * slave maps, a log, stored images, online lists and applying a master to its slaves, together
 * with the enums its callers use. The MEMergeOptions flags travel as the options argument of
 * MasterApplyCollection and MasterReportCollection, and MEMasterSlaveType is what MasterSlaveSet
 * records as an entity's role.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Telveria.MasterEntity
{
    /// <summary>
    /// The interface has no access modifier, so it is internal to this assembly, while the enums
    /// below are public.
    /// </summary>
    interface IMasterEntity
    {
        // Settings
        string SettingsGet();
        bool SettingsSet(string xml);

        // Master/Child Maps
        MEMasterSlaveInformation[] XMLGetMasters(string siteGUID);
        MEMasterSlaveInformation[] XMLGetSlaves(string masterID);
        Boolean XMLAddSlave(string masterID, MEMasterSlaveInformation slaveID);
        Boolean XMLAddMaster(MEMasterSlaveInformation masterID);
        Boolean XMLRemoveSlave(string masterID, string slaveID);
        Boolean XMLRemoveMaster(string masterID);
        MEMasterSlaveInformation XMLLocateMasterID(string slaveID); 

        // Log
        Boolean LogAdd(MEMasterLogEvent log);
        MEMasterLogEvent[] LogGetAll();

        // Images
        int ImageAdd(string name, byte[] imageData);
        bool ImageDelete(int imageID);
        byte[] ImageGet(int imageID, int width, int height);
        MEImageInfo[] ImageList(int width, int height);

        // Online
        void BuildDefaultOnline();
        MEvbOnline[] vbOnlineGetList();

        // Mapping
        List<MEMasterSlaveMap> MasterSlaveMapping();

        // Lookup Tables for Templates Used
        MEMasterCollection MasterGet(string masterID);
        MEFolderMachineInfo MasterGetName(string slaveID);
        bool DeleteEntityKey(EntityKey entityKey);

        // Master and Slaves
        MESlaveStatus[] MasterCheckExistsCollection(string masterID);
        string MasterSlaveSet(string machineKeyID, MEMasterSlaveType masterType);
        bool MasterSlaveClear(string slaveID);
        /// <summary>
        /// Takes the same arguments as MasterReportCollection but returns an array of failed-slave
        /// details instead of a string.
        /// </summary>
        MEFailedSlaveDetails[] MasterApplyCollection(MEMasterCollection master, string[] slaveID, MEMergeOptions options);
        string MasterReportCollection(MEMasterCollection master, string[] slaveID, MEMergeOptions options);
        string MasterAdd(MEMasterCollection master, MENewSlaveDetails slaveInfo);
    }

    [Flags]
    public enum MEMergeOptions
    {
        None = 0x00,
        [Description("Add new items in Master not already in Slave")]
        AddExtraSlaves = 0x01,
        [Description("Remove extra items in Slave not in Master")]
        RemoveExtraSlaves = 0x02,
        [Description("Remove Old Slave items that have been removed from Master")]
        RemoveOldSlaves = 0x04,
        [Description("When merging match GUID first and then Match by name if no GUID match")]
        MatchOnName = 0x08,
        [Description("Force all Fields to match Master, ignore selected field")]
        UpdateAllFields = 0x10,
        [Description("This will force the child to have the same mappings as the Master")]
        RemoveExtraOnline = 0x20,
        /// <summary>
        /// DEFAULT is 0x01 | 0x08 = 0x09 and FORCE_MAPPING is 0x01 | 0x02 | 0x04 | 0x08 = 0x0F, so
        /// neither combination includes UpdateAllFields or RemoveExtraOnline.
        /// </summary>
        DEFAULT = AddExtraSlaves | MatchOnName,
        FORCE_MAPPING = AddExtraSlaves | RemoveExtraSlaves | RemoveOldSlaves | MatchOnName
    }

    /// <summary>
    /// Values run consecutively from None = 0 to VersionMissmatch = 12.
    /// </summary>
    public enum MEErrorType
    {
        None = 0,
        Exception,
        InvalidTemplate,
        InvalidChild,
        InvalidSite,
        InvalidImage,
        InvalidKeyID,
        InvalidChildList,
        InvalidOnline,
        DataSaveFailed,
        DataRecordFailed,
        DataNotSupported,
        VersionMissmatch
    }

    public enum MEMasterSlaveType
    {
        None = 0,
        Master,
        Slave,
        /// <summary>
        /// SLAVE is an alias with the same value as Slave (2), so the two names compare equal.
        /// </summary>
        SLAVE = Slave
    }

    // MASTER_SLAVE_TYPE of a child entity that its template no longer holds: CleanUp deletes such rows (2) when unreferenced
    public enum MASTER_SLAVE_TYPES
    {
        DELETE_FREE = 2
    }

    public enum MESlaveStatusType
    {
        Found = 0,
        NotFound,
        New
    }
}
