/*
 * Defines the response and record entities that carry message, axis, traffic, log, client and
 * server information as labelled string fields. Each entity names its labels in a static
 * AllowedFields array. setField turns one incoming label and value into typed state, and getField
 * turns state back into string arrays. The list responses hold child records keyed by one field.
 * setField stores the key, createFieldMulti finds or adds the child for that key, and
 * getFieldMulti walks the children with a cursor that getFieldMultiStart resets, or looks one up
 * by key. The Copy methods and array property setters copy records when lists are filled from code
 * rather than from parsed fields.
 */
using System;
using System.Collections.Generic;

namespace Telveria.Protocol.vbServer
{
    #region MESSAGE_LIST_RESPONSE

    /// <summary>
    /// Holds a list of message entries keyed by MessageID; each entry is a vbServerMessageInfo
    /// built through createFieldMulti or copied in through the MessageList setter.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.MessageListResponse, false)]
    public class vbServerMessageListResponse : vbServerEntity
    {
        /// <summary>
        /// The only listed label carries a '#' prefix, while setField, getFieldMulti and
        /// createFieldMulti all match the bare "MessageID" label.
        /// </summary>
        static string[] AllowedFields = new string[]
        {
            "#MessageID"
        };

        public vbServerMessageListResponse()
            : base(vbServerType.MessageListResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerMessageListResponse: " + _MessageList.Count + " Msgs";
        }

        #region BASE_MEMBER_OVERRIDE

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// A MessageID value only records the key for the next createFieldMulti call; no entry
        /// exists until that call. Unknown labels return false.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "MessageID":
                    lastMessageID = value;
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// These fields hold parse and iteration state between calls: selectedFld is rebuilt on
        /// every getFieldMulti call, MessageStart is the iteration cursor, and lastMessageID is the
        /// key most recently seen by setField.
        /// </summary>
        vbServerMessageInfo selectedFld;
        int MessageStart;
        string lastMessageID;
        /// <summary>
        /// Must run before a pass of keyless getFieldMulti calls; otherwise iteration resumes
        /// wherever an earlier pass stopped.
        /// </summary>
        internal override void getFieldMultiStart()
        {
            MessageStart = 0;
        }

        /// <summary>
        /// With a null pvalue, each call returns the next entry in insertion order and then null
        /// once all entries are used. For example, with 2 entries the calls return entry 0, entry
        /// 1, then null. With a key, it returns the matching entry without moving the cursor. Any
        /// other parent label returns null.
        /// </summary>
        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;

            switch (parent)
            {
                case "MessageID":
                    if (pvalue == null)
                    {
                        if (MessageStart < _MessageList.Count)
                        {
                            selectedFld = _MessageList[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        selectedFld = getMessage((string)pvalue);
                    }
                    break;
            }

            return selectedFld;
        }

        /// <summary>
        /// Returns the entry for lastMessageID, creating and appending it if none matches, so a
        /// repeated key reuses one entry instead of adding a duplicate.
        /// </summary>
        internal override vbServerEntity createFieldMulti(string parent)
        {
            switch (parent)
            {
                case "MessageID":
                    vbServerMessageInfo msg = getMessage(lastMessageID);
                    // No entry is created when setField has not yet supplied a key; in that case
                    // the lookup result, usually null, is returned.
                    if (msg == null && lastMessageID != null)
                    {
                        msg = new vbServerMessageInfo();
                        msg.Mode = MsgInfoMode.List;
                        // parent is "MessageID" here, so the new entry's own setField receives the
                        // same label and key.
                        msg.setField(parent, lastMessageID);
                        _MessageList.Add(msg);
                    }
                    return msg;
            }

            return null;
        }

        #endregion

        List<vbServerMessageInfo> _MessageList = new List<vbServerMessageInfo>();
        /// <summary>
        /// Each get builds a new array, so resizing it does not change the internal list, but its
        /// elements are the same objects held in the list.
        /// </summary>
        public vbServerMessageInfo[] MessageList
        {
            get
            {
                int i;
                int count = _MessageList.Count;
                vbServerMessageInfo[] lst = new vbServerMessageInfo[count];

                for (i = 0; i < count; i++)
                {
                    lst[i] = _MessageList[i];
                }

                return lst;
            }

            // Replaces the whole list with List-mode copies of the given entries. The list is
            // cleared before value.Length is read, so a null array throws after the old entries
            // are already gone.
            set
            {
                _MessageList.Clear();
                int i;
                int count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerMessageInfo msg = value[i].Copy(MsgInfoMode.List);
                    _MessageList.Add(msg);
                }
            }
        }

        /// <summary>
        /// Linear search in insertion order that returns the first match, or null.
        /// </summary>
        public vbServerMessageInfo getMessage(string MessageID)
        {
            int i;
            int count = _MessageList.Count;
            for (i = 0; i < count; i++)
            {
                vbServerMessageInfo msg = _MessageList[i];
                // string.Compare with ignoreCase true makes "abc" and "ABC" the same key. Two null
                // IDs also compare equal, so a null search can return an entry whose MessageID is
                // null.
                if (string.Compare(msg.MessageID, MessageID, true) == 0)
                {
                    return msg;
                }
            }

            return null;
        }
    }

    #endregion

    #region AXIS_INFO

    /// <summary>
    /// Describes one axis by unique ID, client, site, folder, axis number and disk space; it is
    /// used as a child record of vbServerAxisStatsResponse.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.AxisInfo, false)]
    public class vbServerAxisInfo : vbServerEntity, IComparable<vbServerAxisInfo>
    {
        static string[] AllowedFields = new string[]
        {
            "UniqueID",
            "ClientID",
            "Site",
            "Folder",
            "Axis",
            "DiskSpace",
        };
        string _UniqueID;
        string _ClientID;
        string _Site;
        string _Folder;
        int _Axis;
        long _DiskSpace;

        public vbServerAxisInfo()
            : base(vbServerType.AxisInfo, false)
        {

        }

        /// <summary>
        /// Copies all six field values into a new instance.
        /// </summary>
        public vbServerAxisInfo Copy(MsgInfoMode newMode)
        {
            vbServerAxisInfo msg;

            msg = new vbServerAxisInfo();

            msg._UniqueID = _UniqueID;
            msg._ClientID = _ClientID;
            msg._Site = _Site;
            msg._Folder = _Folder;
            msg._Axis = _Axis;
            msg._DiskSpace = _DiskSpace;

            return msg;
        }

        public override string ToString()
        {
            return "vbServerAxisInfo: " + _ClientID + " (" + _Site + ")";
        }

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Returns one-element arrays; the numbers are formatted with ToString. Unknown labels
        /// return null.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "UniqueID":
                    return new string[] { _UniqueID };
                case "ClientID":
                    return new string[] { _ClientID };
                case "Site":
                    return new string[] { _Site };
                case "Folder":
                    return new string[] { _Folder };
                case "Axis":
                    return new string[] { _Axis.ToString() };
                case "DiskSpace":
                    return new string[] { _DiskSpace.ToString() };
            }

            return null;
        }

        /// <summary>
        /// String labels are stored as given. Numeric labels are parsed, and a parse failure is
        /// swallowed and still reported as handled.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "UniqueID":
                    _UniqueID = value;
                    return true;
                case "ClientID":
                    _ClientID = value;
                    return true;
                case "Site":
                    _Site = value;
                    return true;
                case "Folder":
                    _Folder = value;
                    return true;
                case "Axis":
                    // Convert.ToInt32 returns 0 for null. For text such as "12a" or an
                    // out-of-range value it throws, the catch leaves _Axis at its previous value,
                    // and true is still returned.
                    try
                    {
                        _Axis = Convert.ToInt32(value);
                    }
                    catch { }
                    return true;
                case "DiskSpace":
                    try
                    {
                        _DiskSpace = Convert.ToInt64(value);
                    }
                    catch { }
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Orders by ClientID, then Site, then Folder, each compared case-insensitively. For
        /// example, ("c1","A","x") sorts before ("C1","b","a") because the ClientIDs tie and "A"
        /// precedes "b". The Axis number and DiskSpace play no part in ordering.
        /// </summary>
        public int CompareTo(vbServerAxisInfo other)
        {
            int ret = string.Compare(_ClientID, other._ClientID, true);
            if (ret == 0)
            {
                ret = string.Compare(_Site, other._Site, true);
            }
            if (ret == 0)
            {
                ret = string.Compare(_Folder, other._Folder, true);
            }

            return ret;
        }

        #region Properties

        public string UniqueID
        {
            get { return _UniqueID; }
            set { _UniqueID = value; }
        }

        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        public string Site
        {
            get { return _Site; }
            set { _Site = value; }
        }

        public string Folder
        {
            get { return _Folder; }
            set { _Folder = value; }
        }

        public int Axis
        {
            get { return _Axis; }
            set { _Axis = value; }
        }

        public long DiskSpace
        {
            get { return _DiskSpace; }
            set { _DiskSpace = value; }
        }

        #endregion
    }

    #endregion

    #region AXIS_STATS_RESPONSE

    /// <summary>
    /// Carries the free disk space total plus a list of vbServerAxisInfo children keyed by
    /// UniqueID.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.AxisStatsResponse, false)]
    public class vbServerAxisStatsResponse : vbServerEntity
    {
        /// <summary>
        /// FreeDiskSpace is a plain field; the '#'-prefixed UniqueID entry is the key for the child
        /// list handled through the multi-field methods.
        /// </summary>
        static string[] AllowedFields = new string[]
        {
            "FreeDiskSpace",
            "#UniqueID"
        };


        public vbServerAxisStatsResponse()
            : base(vbServerType.AxisStatsResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerAxisStatsResponse: " + _AxisStats.Count;
        }

        #region BASE_MEMBER_OVERRIDE

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Only FreeDiskSpace is readable here; the children are reached through getFieldMulti.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "FreeDiskSpace":
                    return new string[] { _FreeDiskSpace.ToString() };
            }

            return null;
        }

        /// <summary>
        /// UniqueID only records the key for createFieldMulti. FreeDiskSpace keeps its old value
        /// when parsing throws.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "UniqueID":
                    lastUniqueID = value;
                    return true;
                case "FreeDiskSpace":
                    try
                    {
                        _FreeDiskSpace = Convert.ToInt64(value);
                    }
                    catch { }
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Same iteration state as in the message list: selectedFld is the per-call result and
        /// MessageStart is the cursor reset by getFieldMultiStart.
        /// </summary>
        vbServerAxisInfo selectedFld;
        int MessageStart;
        internal override void getFieldMultiStart()
        {
            MessageStart = 0;
        }

        /// <summary>
        /// Works like the message list version: a null pvalue steps through _AxisStats in order,
        /// and a key looks up one child.
        /// </summary>
        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;

            switch (parent)
            {
                case "UniqueID":
                    if (pvalue == null)
                    {
                        if (MessageStart < _AxisStats.Count)
                        {
                            selectedFld = _AxisStats[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        selectedFld = getMessage((string)pvalue);
                    }
                    break;
            }

            return selectedFld;
        }

        string lastUniqueID;
        /// <summary>
        /// Finds or creates the child for lastUniqueID. A new child gets only its UniqueID; its
        /// other fields are expected to arrive through its own setField.
        /// </summary>
        internal override vbServerEntity createFieldMulti(string parent)
        {
            switch (parent)
            {
                case "UniqueID":
                    vbServerAxisInfo axis = getMessage(lastUniqueID);
                    if (axis == null && lastUniqueID != null)
                    {
                        axis = new vbServerAxisInfo();
                        axis.setField(parent, lastUniqueID);
                        _AxisStats.Add(axis);
                    }
                    return axis;
            }

            return null;
        }

        #endregion

        long _FreeDiskSpace;
        public long FreeDiskSpace
        {
            get { return _FreeDiskSpace; }
            set { _FreeDiskSpace = value; }
        }


        // AxisStats
        List<vbServerAxisInfo> _AxisStats = new List<vbServerAxisInfo>();
        /// <summary>
        /// The getter returns a new array over the same objects. The setter replaces the list with
        /// copies and throws on a null array after clearing.
        /// </summary>
        public vbServerAxisInfo[] AxisStats
        {
            get
            {
                return _AxisStats.ToArray();
            }

            set
            {
                _AxisStats.Clear();
                int i;
                int count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerAxisInfo msg = value[i].Copy(MsgInfoMode.List);
                    _AxisStats.Add(msg);
                }
            }
        }

        /// <summary>
        /// Linear search returning the first child with the given UniqueID, or null.
        /// </summary>
        public vbServerAxisInfo getMessage(string UniqueID)
        {
            int i;
            int count = _AxisStats.Count;
            for (i = 0; i < count; i++)
            {
                vbServerAxisInfo msg = _AxisStats[i];
                // Uses string equality, which is case-sensitive and ordinal, unlike the
                // case-insensitive lookup in vbServerMessageListResponse.
                if (msg.UniqueID == UniqueID)
                {
                    return msg;
                }
            }

            return null;
        }
    }

    #endregion

    #region TRAFFIC_INFO

    /// <summary>
    /// Records traffic counters for one traffic type, starting at StartDate, for each direction
    /// between the server and two peers. It is used as a child of vbServerTrafficStatsResponse.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.TrafficInfo, false)]
    public class vbServerTrafficInfo : vbServerEntity, IComparable<vbServerTrafficInfo>
    {
        static string[] AllowedFields = new string[]
        {
            "TrafficType",
            "StartDate",
            "AscentToServer",
            "ServerToAscent",
            "vbXToServer",
            "ServerTovbX"
        };

        /// <summary>
        /// NONE is the initial type; vbServerTrafficStatsResponse treats NONE as "no key" and will
        /// not create a record for it.
        /// </summary>
        vbServerTrafficType _TrafficType = vbServerTrafficType.NONE;

        string _StartDate;

        long _AscentToServer;
        long _ServerToAscent;

        long _vbXToServer;
        long _ServerTovbX;
        

        public vbServerTrafficInfo()
            : base(vbServerType.TrafficInfo, false)
        {

        }

        public vbServerTrafficInfo Copy(MsgInfoMode newMode)
        {
            vbServerTrafficInfo msg;

            msg = new vbServerTrafficInfo();

            msg._TrafficType = _TrafficType;

            msg._StartDate = _StartDate;

            msg._AscentToServer = _AscentToServer;
            msg._ServerToAscent = _ServerToAscent;

            msg._vbXToServer = _vbXToServer;
            msg._ServerTovbX = _ServerTovbX;

            return msg;
        }

        public override string ToString()
        {
            return "vbServerTrafficInfo: " + _TrafficType + " (" + _StartDate + ")";
        }

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// The traffic type is sent as its underlying integer, matching setField, which converts
        /// the integer back into the enum.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "TrafficType":
                    return new string[] { ((int)_TrafficType).ToString() };
                case "StartDate":
                    return new string[] { _StartDate };
                case "AscentToServer":
                    return new string[] { _AscentToServer.ToString() };
                case "ServerToAscent":
                    return new string[] { _ServerToAscent.ToString() };
                case "vbXToServer":
                    return new string[] { _vbXToServer.ToString() };
                case "ServerTovbX":
                    return new string[] { _ServerTovbX.ToString() };
            }

            return null;
        }

        /// <summary>
        /// Every label is reported as handled. For the numeric labels, a value that fails
        /// conversion leaves the field unchanged.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "TrafficType":
                    try
                    {
                        // The integer is cast to the enum without a range check, so a number with
                        // no named member is still stored.
                        _TrafficType = (vbServerTrafficType)ConvertExtend.ToInt32(value);
                    }
                    catch { }
                    return true;
                case "StartDate":
                    _StartDate = value;
                    return true;
                case "AscentToServer":
                    try
                    {
                        _AscentToServer = Convert.ToInt64(value);
                    }
                    catch { }
                    return true;
                case "ServerToAscent":
                    try
                    {
                        _ServerToAscent = Convert.ToInt64(value);
                    }
                    catch { }
                    return true;
                case "vbXToServer":
                    try
                    {
                        _vbXToServer = Convert.ToInt64(value);
                    }
                    catch { }
                    return true;
                case "ServerTovbX":
                    try
                    {
                        _ServerTovbX = Convert.ToInt64(value);
                    }
                    catch { }
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Subtracting enum values yields an int, so types with underlying values 3 and 1 compare
        /// as 2, putting this record after the other. Only the traffic type is compared.
        /// </summary>
        public int CompareTo(vbServerTrafficInfo other)
        {
            return _TrafficType - other.TrafficType;
        }

        #region Properties

        public vbServerTrafficType TrafficType
        {
            get { return _TrafficType; }
            set { _TrafficType = value; }
        }

        public string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public long AscentToServer
        {
            get { return _AscentToServer; }
            set { _AscentToServer = value; }
        }

        public long ServerToAscent
        {
            get { return _ServerToAscent; }
            set { _ServerToAscent = value; }
        }

        public long vbXToServer
        {
            get { return _vbXToServer; }
            set { _vbXToServer = value; }
        }

        public long ServerTovbX
        {
            get { return _ServerTovbX; }
            set { _ServerTovbX = value; }
        }

        #endregion
    }

    #endregion

    #region TRAFFIC_STATS_RESPONSE

    /// <summary>
    /// Holds one vbServerTrafficInfo per traffic type, keyed by the type's integer value.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.TrafficStatsResponse, false)]
    public class vbServerTrafficStatsResponse : vbServerEntity
    {
        static string[] AllowedFields = new string[]
        {
            "#TrafficType"
        };

        public vbServerTrafficStatsResponse()
            : base(vbServerType.TrafficStatsResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerTrafficStatsResponse: " + _TrafficStats.Count;
        }

        #region BASE_MEMBER_OVERRIDE

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Stores the parsed type as the key for createFieldMulti; if conversion throws, the
        /// previous key stays in place.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "TrafficType":
                    try
                    {
                        lastTrafficType = (vbServerTrafficType)ConvertExtend.ToInt32(value);
                    }
                    catch { }
                    return true;
            }

            return false;
        }

        #endregion

        vbServerTrafficInfo selectedFld;
        int MessageStart;
        internal override void getFieldMultiStart()
        {
            MessageStart = 0;
        }

        /// <summary>
        /// With a null pvalue it iterates children by cursor; otherwise it parses pvalue as a
        /// traffic type and looks that type up.
        /// </summary>
        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;

            switch (parent)
            {
                case "TrafficType":
                    if (pvalue == null)
                    {
                        if (MessageStart < _TrafficStats.Count)
                        {
                            selectedFld = _TrafficStats[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        // If pvalue cannot be converted, the lookup uses NONE, which only matches
                        // a child whose type is still NONE.
                        vbServerTrafficType pair = vbServerTrafficType.NONE;
                        try
                        {
                            pair = (vbServerTrafficType)ConvertExtend.ToInt32(pvalue);
                        }
                        catch { }
                        selectedFld = getMessage(pair);
                    }
                    break;
            }

            return selectedFld;
        }

        /// <summary>
        /// NONE here means no key has been read yet, and createFieldMulti refuses to create a
        /// record for it.
        /// </summary>
        vbServerTrafficType lastTrafficType = vbServerTrafficType.NONE;
        /// <summary>
        /// Returns the existing record for lastTrafficType or appends a new one, so each type
        /// appears at most once when records are created this way.
        /// </summary>
        internal override vbServerEntity createFieldMulti(string parent)
        {
            switch (parent)
            {
                case "TrafficType":
                    vbServerTrafficInfo fileInfo = getMessage(lastTrafficType);
                    if (fileInfo == null && lastTrafficType != vbServerTrafficType.NONE)
                    {
                        fileInfo = new vbServerTrafficInfo();
                        // The key is turned back into its integer string because setField only
                        // accepts string values; the child then parses it into the same enum
                        // value.
                        fileInfo.setField(parent, ((int)lastTrafficType).ToString());
                        _TrafficStats.Add(fileInfo);
                    }
                    return fileInfo;
            }

            return null;
        }

        #endregion


        // TrafficStats
        List<vbServerTrafficInfo> _TrafficStats = new List<vbServerTrafficInfo>();
        /// <summary>
        /// The getter returns a new array over the same records. The setter replaces the list with
        /// copies and throws on a null array after clearing.
        /// </summary>
        public vbServerTrafficInfo[] TrafficStats
        {
            get
            {
                return _TrafficStats.ToArray();
            }

            set
            {
                _TrafficStats.Clear();
                int i;
                int count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerTrafficInfo msg = value[i].Copy(MsgInfoMode.List);
                    _TrafficStats.Add(msg);
                }
            }
        }

        /// <summary>
        /// Linear search returning the first record whose type equals trafficType, or null.
        /// </summary>
        public vbServerTrafficInfo getMessage(vbServerTrafficType trafficType)
        {
            int i;
            int count = _TrafficStats.Count;
            for (i = 0; i < count; i++)
            {
                vbServerTrafficInfo msg = _TrafficStats[i];
                if (msg.TrafficType == trafficType)
                {
                    return msg;
                }
            }

            return null;
        }
    }

    #endregion

    #region LOG_INFO

    /// <summary>
    /// One log line with a numeric UniqueID and text date, level, thread, section and message; it
    /// is used as a child of vbServerLogsResponse.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.LogInfo, false)]
    public class vbServerLogInfo : vbServerEntity, IComparable<vbServerLogInfo>
    {
        static string[] AllowedFields = new string[]
        {
            "UniqueID",
            "Date",
            "Level",
            "Thread",
            "Section",
            "Message",
        };

        /// <summary>
        /// Stored as an int even though the field arrives as text; getField formats it back with
        /// ToString.
        /// </summary>
        int _UniqueID;
        string _Date;
        string _Level;
        string _Thread;
        string _Section;
        string _Message;

        public vbServerLogInfo()
            : base(vbServerType.LogInfo, false)
        {

        }

        public vbServerLogInfo Copy(MsgInfoMode newMode)
        {
            vbServerLogInfo msg;

            msg = new vbServerLogInfo();

            msg._UniqueID = _UniqueID;
            msg._Date = _Date;
            msg._Level = _Level;
            msg._Thread = _Thread;
            msg._Section = _Section;
            msg._Message = _Message;

            return msg;
        }

        public override string ToString()
        {
            return "vbServerLogInfo: " + _UniqueID + " (" + _Date + ")";
        }

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Every label returns a one-element array, and the text fields are returned as stored,
        /// null included.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "UniqueID":
                    return new string[] { _UniqueID.ToString() };
                case "Date":
                    return new string[] { _Date };
                case "Level":
                    return new string[] { _Level };
                case "Thread":
                    return new string[] { _Thread };
                case "Section":
                    return new string[] { _Section };
                case "Message":
                    return new string[] { _Message };
            }

            return null;
        }

        /// <summary>
        /// A UniqueID that fails conversion leaves the previous ID in place; all six labels are
        /// still reported as handled.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "UniqueID":
                    try
                    {
                        _UniqueID = ConvertExtend.ToInt32(value);
                    }
                    catch { }
                    return true;
                case "Date":
                    _Date = value;
                    return true;
                case "Level":
                    _Level = value;
                    return true;
                case "Thread":
                    _Thread = value;
                    return true;
                case "Section":
                    _Section = value;
                    return true;
                case "Message":
                    _Message = value;
                    return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Orders by UniqueID through subtraction, so IDs 7 and 4 give 3 and the entry with ID 7
        /// sorts after the one with ID 4.
        /// </summary>
        public int CompareTo(vbServerLogInfo other)
        {
            return _UniqueID - other.UniqueID;
        }

        #region Properties

        public int UniqueID
        {
            get { return _UniqueID; }
            set { _UniqueID = value; }
        }

        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        public string Thread
        {
            get { return _Thread; }
            set { _Thread = value; }
        }

        public string Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        #endregion
    }

    #endregion

    #region LOGS_RESPONSE

    /// <summary>
    /// Holds log entries keyed by their integer UniqueID.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.LogsResponse, false)]
    public class vbServerLogsResponse : vbServerEntity
    {
        static string[] AllowedFields = new string[]
        {
            "#UniqueID"
        };

        public vbServerLogsResponse()
            : base(vbServerType.LogsResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerLogsResponse: " + _Logs.Count;
        }

        #region BASE_MEMBER_OVERRIDE

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Only the key is recorded here; a conversion that throws keeps the previous key, which
        /// starts as -1.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "UniqueID":
                    try
                    {
                        lastUniqueID = ConvertExtend.ToInt32(value);
                    }
                    catch { }
                    return true;
            }

            return false;
        }

        #endregion

        vbServerLogInfo selectedFld;
        int MessageStart;
        internal override void getFieldMultiStart()
        {
            MessageStart = 0;
        }

        /// <summary>
        /// A null pvalue steps through the logs by cursor; a non-null pvalue is converted to an ID
        /// and looked up.
        /// </summary>
        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;

            switch (parent)
            {
                case "UniqueID":
                    if (pvalue == null)
                    {
                        if (MessageStart < _Logs.Count)
                        {
                            selectedFld = _Logs[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        // -1 stays as the ID when conversion throws, and it only matches an entry
                        // that was given -1 directly, for example through the Logs setter.
                        int index = -1;
                        try
                        {
                            index = ConvertExtend.ToInt32(pvalue);
                        }
                        catch { }
                        selectedFld = getMessage(index);
                    }
                    break;
            }

            return selectedFld;
        }

        /// <summary>
        /// -1 means no key has been read, and createFieldMulti will not create an entry while it
        /// holds this value.
        /// </summary>
        int lastUniqueID = -1;
        /// <summary>
        /// Returns the entry for lastUniqueID, creating it when absent. For example, after
        /// setField("UniqueID","12"), the first call appends an entry with ID 12 and a second call
        /// returns that same entry.
        /// </summary>
        internal override vbServerEntity createFieldMulti(string parent)
        {
            switch (parent)
            {
                case "UniqueID":
                    vbServerLogInfo jobInfo = getMessage(lastUniqueID);
                    if (jobInfo == null && lastUniqueID != -1)
                    {
                        jobInfo = new vbServerLogInfo();
                        jobInfo.setField(parent, lastUniqueID.ToString());
                        _Logs.Add(jobInfo);
                    }
                    return jobInfo;
            }

            return null;
        }

        #endregion


        // Logs
        List<vbServerLogInfo> _Logs = new List<vbServerLogInfo>();
        /// <summary>
        /// The getter returns a new array over the same entries. The setter replaces the list with
        /// copies and throws on a null array after clearing.
        /// </summary>
        public vbServerLogInfo[] Logs
        {
            get
            {
                return _Logs.ToArray();
            }

            set
            {
                _Logs.Clear();
                int i;
                int count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerLogInfo msg = value[i].Copy(MsgInfoMode.List);
                    _Logs.Add(msg);
                }
            }
        }

        /// <summary>
        /// Linear search by integer ID that returns the first match or null.
        /// </summary>
        public vbServerLogInfo getMessage(int UniqueID)
        {
            int i;
            int count = _Logs.Count;
            for (i = 0; i < count; i++)
            {
                vbServerLogInfo msg = _Logs[i];
                if (msg.UniqueID == UniqueID)
                {
                    return msg;
                }
            }

            return null;
        }
    }

    #endregion

    #region CLIENT_INFO

    /// <summary>
    /// Describes one client: its ID, the sites attached to it, and its current and maximum axis
    /// counts. It is used as a child of vbServerClientListResponse.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.ClientInfo, false)]
    public class vbServerClientInfo : vbServerEntity, IComparable<vbServerClientInfo>
    {
        static string[] AllowedFields = new string[]
        {
            "ClientID",
            "SiteName",
            "AxisCount",
            "MaxAxisAllowed"
        };

        string _ClientID;

        /// <summary>
        /// SiteName is multi-valued: each SiteName value read by setField adds one entry here.
        /// </summary>
        List<string> _SiteList = new List<string>();

        int _AxisCount;
        int _MaxAxisAllowed;

        public vbServerClientInfo()
            : base(vbServerType.ClientInfo, false)
        {

        }

        /// <summary>
        /// The copy gets its own list holding the same site strings, so adding sites to one
        /// instance does not affect the other.
        /// </summary>
        public vbServerClientInfo Copy(MsgInfoMode newMode)
        {
            vbServerClientInfo msg;

            msg = new vbServerClientInfo();

            msg._ClientID = _ClientID;

            msg._SiteList.AddRange(_SiteList);

            msg._AxisCount = _AxisCount;
            msg._MaxAxisAllowed = _MaxAxisAllowed;

            return msg;
        }

        public override string ToString()
        {
            return "vbServerClientInfo: " + _ClientID + " (" + _SiteList.Count + ")";
        }

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "ClientID":
                    return new string[] { _ClientID };
                case "SiteName":
                    // Returns every site in insertion order. An empty list gives an empty array,
                    // not null.
                    return _SiteList.ToArray();
                case "AxisCount":
                    return new string[] { _AxisCount.ToString() };
                case "MaxAxisAllowed":
                    return new string[] { _MaxAxisAllowed.ToString() };
            }

            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "ClientID":
                    _ClientID = value;
                    return true;
                case "SiteName":
                    // Appends without checking for duplicates, so a site sent twice appears twice.
                    _SiteList.Add(value);
                    return true;
                case "AxisCount":
                    try
                    {
                        _AxisCount = Convert.ToInt32(value);
                    }
                    catch { }
                    return true;
                case "MaxAxisAllowed":
                    try
                    {
                        _MaxAxisAllowed = Convert.ToInt32(value);
                    }
                    catch { }
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Uses the culture-sensitive, case-sensitive string.Compare on ClientID only, unlike the
        /// case-insensitive ordering of vbServerAxisInfo.
        /// </summary>
        public int CompareTo(vbServerClientInfo other)
        {
            return string.Compare(_ClientID, other.ClientID);
        }

        #region Properties

        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so changes made through it change this client.
        /// Assigning null makes later setField, getField, Copy and ToString calls throw.
        /// </summary>
        public List<string> SiteList
        {
            get { return _SiteList; }
            set { _SiteList = value; }
        }

        public int AxisCount
        {
            get { return _AxisCount; }
            set { _AxisCount = value; }
        }

        public int MaxAxisAllowed
        {
            get { return _MaxAxisAllowed; }
            set { _MaxAxisAllowed = value; }
        }

        #endregion
    }

    #endregion

    #region CLIENT_LIST_RESPONSE

    /// <summary>
    /// Holds client records keyed by ClientID.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.ClientListResponse, false)]
    public class vbServerClientListResponse : vbServerEntity
    {
        static string[] AllowedFields = new string[]
        {
            "#ClientID"
        };

        public vbServerClientListResponse()
            : base(vbServerType.ClientListResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerClientListResponse: " + _ClientList.Count;
        }

        #region BASE_MEMBER_OVERRIDE

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Unlike the other list responses, reading a ClientID creates the client record straight
        /// away rather than waiting for a separate createFieldMulti call.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "ClientID":
                    lastClientID = value;
                    createFieldMulti(label);
                    return true;
            }

            return false;
        }

        #endregion

        vbServerClientInfo selectedFld;
        int MessageStart;
        internal override void getFieldMultiStart()
        {
            MessageStart = 0;
        }

        /// <summary>
        /// A null pvalue steps through the clients by cursor; a key returns the client with that
        /// exact ID.
        /// </summary>
        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;

            switch (parent)
            {
                case "ClientID":
                    if (pvalue == null)
                    {
                        if (MessageStart < _ClientList.Count)
                        {
                            selectedFld = _ClientList[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        selectedFld = getMessage((string)pvalue);
                    }
                    break;
            }

            return selectedFld;
        }

        string lastClientID;
        /// <summary>
        /// Returns the client for lastClientID, creating it if absent. Because setField already ran
        /// it, a later call with the same key returns that record rather than adding a second one.
        /// </summary>
        internal override vbServerEntity createFieldMulti(string parent)
        {
            switch (parent)
            {
                case "ClientID":
                    vbServerClientInfo client = getMessage(lastClientID);
                    if (client == null && lastClientID != null)
                    {
                        client = new vbServerClientInfo();
                        client.setField(parent, lastClientID);
                        _ClientList.Add(client);
                    }
                    return client;
            }

            return null;
        }

        #endregion


        // ClientList
        List<vbServerClientInfo> _ClientList = new List<vbServerClientInfo>();
        /// <summary>
        /// The getter returns a new array over the same clients. The setter stores copies, each
        /// with its own site list, and throws on a null array after clearing.
        /// </summary>
        public vbServerClientInfo[] ClientList
        {
            get
            {
                return _ClientList.ToArray();
            }

            set
            {
                _ClientList.Clear();
                int i;
                int count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerClientInfo msg = value[i].Copy(MsgInfoMode.List);
                    _ClientList.Add(msg);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on ClientID; "ab" and "AB" are different clients here.
        /// </summary>
        public vbServerClientInfo getMessage(string ClientID)
        {
            int i;
            int count = _ClientList.Count;
            for (i = 0; i < count; i++)
            {
                vbServerClientInfo msg = _ClientList[i];
                if (msg.ClientID == ClientID)
                {
                    return msg;
                }
            }

            return null;
        }
    }

    #endregion

    #region FOLDER_DELETE_RESPONSE

    /// <summary>
    /// Declares no fields or parser overrides of its own, so parsing and field access rely entirely
    /// on vbServerEntity.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.FolderDeleteResponse, true)]
    public class vbServerFolderDeleteResponse : vbServerEntity
    {
        public vbServerFolderDeleteResponse()
            : base(vbServerType.FolderDeleteResponse, false)
        {
        }
    }

    #endregion

    #region INFORMATION_RESPONSE

    /// <summary>
    /// Carries the server's version string and the protocol version string, both kept as text and
    /// not parsed.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.InformationResponse, false)]
    public class vbServerInformationResponse : vbServerEntity
    {
        static string[] AllowedFields = new string[]
        {
            "vbServerVersion",
            "ProtocolVersion"
        };

        string _vbServerVersion;

        string _ProtocolVersion;

        public vbServerInformationResponse()
            : base(vbServerType.InformationResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerInformationResponse: " + _vbServerVersion + " (" + _ProtocolVersion + ")";
        }

        #region Parser Message

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Both labels return one-element arrays; a value that was never set is returned as a null
        /// element inside the array.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "vbServerVersion":
                    return new string[] { _vbServerVersion };
                case "ProtocolVersion":
                    return new string[] { _ProtocolVersion };
            }

            return null;
        }

        /// <summary>
        /// Stores either version as given; any other label returns false.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "vbServerVersion":
                    _vbServerVersion = value;
                    return true;
                case "ProtocolVersion":
                    _ProtocolVersion = value;
                    return true;
            }

            return false;
        }

        #endregion

        #region Properties

        public string vbServerVersion
        {
            get { return _vbServerVersion; }
            set { _vbServerVersion = value; }
        }

        public string ProtocolVersion
        {
            get { return _ProtocolVersion; }
            set { _ProtocolVersion = value; }
        }

        #endregion
    }

    #endregion
}
