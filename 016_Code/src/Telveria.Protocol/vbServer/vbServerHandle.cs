/*
 * Declares the enumerations shared by the protocol code: proxy authentication states, error codes,
 * message type codes and their response forms, data formats, permission flags, traffic periods,
 * message kinds and sub-document modes. Most are plain value lists, but vbServerType and
 * vbServerPermissions carry meaning in their bit values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;


using System.Windows.Forms;
using Telveria.Common;

namespace Telveria.Protocol.vbServer
{
    /// <summary>
    /// States of the proxy handshake in ReadStream. NONE and INVALID mean no handshake is in
    /// progress and a scheme must be chosen; Basic, Negotiate and NTLM send the first step; the
    /// _Type2 values wait for the server's challenge message.
    /// </summary>
    enum AuthMethod
    {
        NONE,
        Basic,
        Negotiate,
        Negotiate_Type2,
        Kerberos,
        NTLM,
        NTLM_Type2,
        NTLM_Type3,
        INVALID
    }

    /// <summary>
    /// Error code definitions for the high-level protocol
    /// </summary>
    /// 
    public enum ErrorCode
    {
        /// <summary>
        /// NONE is 0, the default value of an ErrorCode field.
        /// </summary>
        NONE,
        UnableToDecode,
        FailedToSendResponse,
        LoginRequired,
        InvalidCmd,
        LoginFailed,
        InvalidParameter,
        NoAscentFile,
        CriticalFault,
        LicenseLimit,
        vbXNotLicensed
    }

    /// <summary>
    /// These messages are OR'd with the command type to form the desired response
    /// All error messages have the error bit set, along with ResponseMask...
    /// </summary>
    /// 
    public enum vbServerType
    {
         /// <summary>
         /// Request codes sit in the low byte, and a response is the request ORed with
         /// ResponseMask: Login 0x01 | 0x0100 gives LoginResponse 0x0101, and FolderList 0x10 gives
         /// FolderListResponse 0x0110.
         /// </summary>
         NONE = 0,
        Login = 1,
        Logout = 2,
        Information = 3,

        FolderList = 0x10,
        FolderReceive = 0x11,
        RecordSend = 0x12,
        ProflashGet = 0x13,
        ControlAllow = 0x14,
        ControlvbXCmd = 0x15,

        SiteList = 0x20,
        VBList = 0x21,
        ArchiveList = 0x23,
        FolderSend = 0x24,
        RecordList = 0x25,
        RecordReceive = 0x26,
        RecordDelete = 0x27,

        GetUserEvent = 0x28,
        EmailChange = 0x29,
        EmailList = 0x2A,
        EmailSettings = 0x2B,
        EventChange = 0x2C,

        SiteAdd = 0x30,
        SiteDelete = 0x31,
        VBAdd = 0x32,
        VBDelete = 0x33,
        EventList = 0x34,
        UserAdd = 0x36,
        UserDelete = 0x37,
        UserList = 0x38,
        UserInfo = 0x39,
        Message = 0x3A,
        MessageList = 0x3B,
        MessageDelete = 0x3C,
        EmailAdd = 0x3D,
        EmailRemove = 0x3E,
        VBSearch = 0x3F,
        FolderDelete = 0x40,
        AxisStats = 0x41,
        ControlList = 0x42,
        ControlAscentCmd = 0x43,

        TrafficStats = 0x60,
        Logs = 0x61,
        ClientList = 0x62,
        FolderListExtend = 0x63,
        VBListExtend = 0x64,
        RecordListExtend = 0x65,
        ConnectionList = 0x67,
        ConnectionDelete = 0x68,
        UpdateLicense = 0x69,
        EmailServerSettings = 0x6a,
        EmailServerSettingsUpdate = 0x6b,

        /// <summary>
        /// ErrorResponse alone is 0x0080; ORed with ResponseMask it becomes 0x0180.
        /// </summary>
        ErrorResponse = 0x0080,
        LoginResponse = 0x0101,
        LogoutResponse = 0x0102,
        InformationResponse = 0x0103,

        FolderListResponse = 0x0110,
        FolderReceiveResponse = 0x0111,
        RecordSendResponse = 0x0112,
        ProflashGetResponse = 0x0113,
        ControlAllowResponse = 0x0114,
        ControlvbXCmdResponse = 0x0115,

        SiteListResponse = 0x0120,
        VBListResponse = 0x0121,
        ArchiveListResponse = 0x0123,
        FolderSendResponse = 0x0124,
        RecordListResponse = 0x0125,
        RecordReceiveResponse = 0x0126,
        RecordDeleteResponse = 0x0127,

        GetUserEventResponse = 0x0128,
        EmailChangeResponse = 0x0129,
        EmailListResponse = 0x012A,
        EmailSettingsResponse = 0x012B,
        EventChangeResponse = 0x012C,

        SiteAddResponse = 0x0130,
        SiteDeleteResponse = 0x0131,
        VBAddResponse = 0x0132,
        VBDeleteResponse = 0x0133,
        EventListResponse = 0x0134,
        UserAddResponse = 0x0136,
        UserDeleteResponse = 0x0137,
        UserListResponse = 0x0138,
        UserInfoResponse = 0x0139,
        MessageResponse = 0x013A,
        MessageListResponse = 0x013B,
        MessageDeleteResponse = 0x013C,
        EmailAddResponse = 0x013D,
        EmailRemoveResponse = 0x013E,
        VBSearchResponse = 0x013F,
        FolderDeleteResponse = 0x0140,
        AxisStatsResponse = 0x0141,
        ControlListResponse = 0x0142,
        ControlAscentCmdResponse = 0x0143,

        TrafficStatsResponse = 0x0160,
        LogsResponse = 0x0161,
        ClientListResponse = 0x0162,
        ConnectionListResponse = 0x0167,
        ConnectionDeleteResponse = 0x0168,
        UpdateLicenseResponse = 0x0169,
        EmailServerSettingsResponse = 0x016a,
        EmailServerSettingsUpdateResponse = 0x016b,

        ResponseMask        = 0x0100,

        /// <summary>
        /// These start at 0x0200 and step by 0x0100, above every response code listed, which end at
        /// 0x016b.
        /// </summary>
        Folder              = 0x0200,
        Record              = 0x0300,
        FolderRecord        = 0x0400,
        ValidSite        = 0x0500,
        MessageInfo         = 0x0600,
        ClientInfo          = 0x0700,
        EventInfo           = 0x0800,
        vbXBroadcastXML       = 0x0900,
        ConnectionInfo      = 0x0A00,
        EmailInfo           = 0x0B00,
        ClientVBInfo        = 0x0C00,
        LogInfo             = 0x0D00,
        AxisInfo            = 0x0E00,
        TrafficInfo         = 0x0F00,

        /// <summary>
        /// Aliases that share values with FolderList and the others. Enum.ToString on such a value
        /// may return either name, and parsing either name gives the same value.
        /// </summary>
        vbSERVER_TYPE_FOLDERLIST = FolderList,
        vbSERVER_TYPE_SITELIST = SiteList,
        vbSERVER_TYPE_FOLDERSEND = FolderSend,
        vbSERVER_TYPE_RECORDLIST = RecordList,
        vbSERVER_TYPE_RECORDRECEIVE = RecordReceive,
    }

    /// <summary>
    /// vbServer formats
    /// </summary>
    /// 
    public enum vbServerFormat
    {
        /// <summary>
        /// None is 0, so an unset field reads as no format; vbSERVER_FORMAT_XML below is another
        /// name for FormatB.
        /// </summary>
        None            = 0x0000,
        FormatA         = 0x0001,
        FormatB         = 0x0002,

        vbSERVER_FORMAT_XML = FormatB,
    }

    /// <summary>
    /// vbServer permissions values
    /// </summary>
    /// 
    [Flags]
    public enum vbServerPermissions : ushort
    {
        /// <summary>
        /// Single-bit roles can be combined with |. Because NONE is 0, HasFlag(NONE) is true for
        /// every value, so a test for no permissions must compare with == instead.
        /// </summary>
        NONE = 0x0000,
        vbX = 0x0010,
        AscentL1User = 0x0020,
        Analyst = 0x0040,
        AdminAnalyst = 0x0080,
        /// <summary>
        /// SuperUser and ALL are the same value with all 16 bits set, so either one contains every
        /// role above and HasFlag(Analyst) is true for both.
        /// </summary>
        SuperUser = 0xFFFF,
        ALL = 0xFFFF,
    }

    public enum vbServerTrafficType
    {
        /// <summary>
        /// NONE is -1 so that the real periods can start at Today = 0.
        /// </summary>
        NONE = -1,
        Today = 0,
        ThisMonth = 1,
        ThisYear = 2,
        Total = 3,
        SinceStart = 4,
    }

    public enum MessageType
    {
        /// <summary>
        /// NONE is 0, the default value of a MessageType field.
        /// </summary>
        NONE,
        Proflash,
        SiteChange,
        vbServerChange,
        Message
    }

    /// <summary>
    /// Define the various *MsgInfo subdocuments
    /// </summary>
    public enum MsgInfoMode
    {
        /// <summary>
        /// Login is 0, so an unset MsgInfoMode reads as Login.
        /// </summary>
        Login,
        Add,
        List,
        Store
    }
}
