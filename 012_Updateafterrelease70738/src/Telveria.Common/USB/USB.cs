namespace Telveria.USBComms
{
    using Microsoft.Win32;
    using System;
    using System.Management;

    #region Enumerations
    /// <summary>
    /// Enumeration for the various USB descriptor types.
    /// </summary>
    public enum USBPCDescriptorType
    {
        Unknown = -1,
        Device = 1,
        Config = 2,
        String = 3,
        Interface = 4,
        Endpoint = 5,
        HID = 33
    }

    /// <summary>
    /// Names of known devices.
    /// </summary>
    public enum USBPCDeviceName
    {
        vbX
    }

    public enum USBPCIsoSynchType
    {
        NO_SYNCHONISATION,
        ASYNCHRONOUS,
        ADAPTIVE,
        SYNCHRONOUS,
        EMPTY
    }

    public enum USBPCIsoUsageType
    {
        DATA_ENDPOINT,
        FEEDBACK_ENDPOINT,
        EXPLICIT_FEEDBACK_DATA_ENDPOINT,
        RESERVED,
        EMPTY
    }

    public enum USBPCLangIDs
    {
        Chinese_TW = 0x0404,		// Chinese - Taiwan
        Chinese_CN = 0x0804,		// Chinese - PRC
        Chinese_HK = 0x0c04,		// Chinese - Hong Kong SAR, PRC
        Chinese_SG = 0x1004,		// Chinese - Singapore
        Chinese_MC = 0x1404,		// Chinese - Macau SAR
        English_US = 0x0409,		// English - United States
        English_UK = 0x0809,		// English - United Kingdom
        English_AU = 0x0c09,		// English - Australian
        English_CA = 0x1009,		// English - Canadian
        English_NZ = 0x1409,		// English - New Zealand
        English_IE = 0x1809,		// English - Ireland
        English_ZA = 0x1c09,		// English - South Africa
    }

    public enum USBPCTransferDir
    {
        OUT,
        IN,
        EMPTY
    }
    #endregion
}
