/*
 * Models one message aimed at a set of target units and tracks which units have received it. The
 * Mode value picks which field list getFields offers, so the same object can be written for login,
 * add, list or file storage. Copy makes a duplicate of the object under another mode. Each
 * repeated TargetUnit or UnitReceived label appends one entry through setField. Setting File also
 * sets the message ID from the file name, and save rewrites that whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telveria.Common.IO;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.MessageInfo, false)]
    public class vbServerMessageInfo : vbServerEntity, IComparable<vbServerMessageInfo>
    {
        /// <summary>
        /// Each of these lists names the fields exchanged in one mode. The Login list leaves out
        /// both target units and received units.
        /// </summary>
        private static string[] AllowedFields_Login = new string[] {
            "MessageID",
            "MessageType",
            "Date",
            "Message"
        };

        private static string[] AllowedFields_Add = new string[] {
					    "MessageID",
                        "MessageType",
                        "TargetUnit",
                        "Message"
				    };

        private static string[] AllowedFields_List = new string[] {
					    "MessageID",
                        "Date",
                        "MessageType",
                        "TargetUnit",
                        "Message",
                        "UnitReceived"
				    };

        /// <summary>
        /// The Store form is the only one with MessageFile and the only one without MessageID.
        /// MessageID can instead come from the file name through the File setter.
        /// </summary>
        private static string[] AllowedFields_Store = new string[] {
					    "Date",
                        "MessageType",
                        "TargetUnit",
                        "Message",
                        "MessageFile",
                        "UnitReceived"
				    };

        #region Class members

        private string _MessageID; // "myMessageID";
        private MessageType _MessageType;
        private string _Date; // = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        private string _Message; //"This is my message that i want to receive'
        private string _MessageFile;
        /// <summary>
        /// Chooses the field list in getFields. A new object starts at the enum's zero value.
        /// </summary>
        private MsgInfoMode _Mode;
        private string _File;

        // "SH1103", "SH8800" etc
        private List<string> _TargetUnit = new List<string>();
        // "SH1101", "SH8801" etc
        private List<string> _UnitReceived = new List<string>();

        #endregion

        #region Class creation

        public vbServerMessageInfo() : base(vbServerType.MessageInfo, false) { }

        /// <summary>
        /// Makes an independent copy under a new mode. The two unit lists are copied entry by
        /// entry, so adding to one object's lists does not change the other's.
        /// </summary>
        public vbServerMessageInfo Copy(MsgInfoMode newMode)
        {
            vbServerMessageInfo msgI = new vbServerMessageInfo();

            msgI._Mode = newMode;
            msgI._File = _File;
            msgI._MessageID = _MessageID;
            msgI._MessageType = _MessageType;
            msgI._Date = _Date;
            for (int i = 0; i < _TargetUnit.Count; i++)
                msgI._TargetUnit.Add(_TargetUnit[i]);
            msgI._Message = _Message;
            msgI._MessageFile = _MessageFile;
            for (int i = 0; i < _UnitReceived.Count; i++)
                msgI._UnitReceived.Add(_UnitReceived[i]);

            return (msgI);
        }
 
        public override string ToString()
        {
            return "vbServerMessageInfo: " + _MessageType + " ("
                + _MessageID + ") (" + _Message + ")";
        }
        #endregion

        #region Implements abstract

        internal override string[] getFields()
        {
            switch (_Mode)
            {
                case MsgInfoMode.Login:
                    return AllowedFields_Login;

                case MsgInfoMode.Add:
                    return AllowedFields_Add;

                case MsgInfoMode.List:
                    return AllowedFields_List;

                case MsgInfoMode.Store:
                    return AllowedFields_Store;
            }
            // Any mode value outside the four cases falls back to the List fields.
            return AllowedFields_List;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "MessageID":
                    return new string[] { _MessageID };

                case "MessageType":
                    // The type is written as its numeric enum value, which matches how setField
                    // reads it back.
                    return new string[] { ((int)_MessageType).ToString() };

                case "Date":
                    return new string[] { _Date };

                case "TargetUnit":
                    return TargetUnit;

                case "Message":
                    return new string[] { _Message };

                case "MessageFile":
                    return new string[] { _MessageFile };

                case "UnitReceived":
                    return UnitReceived;
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "MessageID":
                    _MessageID = value;
                    return true;

                case "MessageType":
                    // A value that fails to convert leaves the type unchanged, and the call still
                    // reports the label as handled.
                    try { _MessageType = (MessageType)ConvertExtend.ToInt32((object)value); }
                    catch { }
                    return true;

                case "Date":
                    _Date = value;
                    return true;

                case "TargetUnit":
                    // Appends instead of replacing, so each incoming TargetUnit entry adds one
                    // unit.
                    _TargetUnit.Add(value);
                    return true;

                case "Message":
                    _Message = value;
                    return true;

                case "MessageFile":
                    _MessageFile = value;
                    return true;

                case "UnitReceived":
                    _UnitReceived.Add(value);
                    return true;
            }
            return false;
        }
        #endregion

        #region Implements IComparable

        public int CompareTo(vbServerMessageInfo other)
        {
            // Compares the raw date strings, ignoring case, so the order follows the text of the
            // stored format. Ties are broken by the message ID.
            int cmp = string.Compare(_Date, other._Date, true);
            if (cmp == 0)
                cmp = string.Compare(_MessageID, other._MessageID, true);
            return cmp;
        }
        #endregion

        #region Public properties

        public string MessageID
        {
            get { return (_MessageID); }
            set { _MessageID = value; }
        }

        public MessageType MessageType
        {
            get { return (_MessageType); }
            set { _MessageType = value; }
        }

        public string Date
        {
            get { return (_Date); }
            set { _Date = value; }
        }

        /// <summary>
        /// Returns a copy. The setter clears the list first and treats null as empty.
        /// </summary>
        public string[] TargetUnit
        {
            get
            {
                string[] unit = new string[_TargetUnit.Count];
                for (int i = 0; i < _TargetUnit.Count; i++)
                    unit[i] = _TargetUnit[i];
                return unit;
            }

            set
            {
                _TargetUnit.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                        _TargetUnit.Add(value[i]);
                }
            }
        }

        public string Message
        {
            get { return (_Message); }
            set { _Message = value; }
        }

        public string MessageFile
        {
            get { return (_MessageFile); }
            set { _MessageFile = value; }
        }

        public string[] UnitReceived
        {
            get
            {
                string[] unit = new string[_UnitReceived.Count];
                for (int i = 0; i < _UnitReceived.Count; i++)
                    unit[i] = _UnitReceived[i];
                return unit;
            }

            set
            {
                _UnitReceived.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                        _UnitReceived.Add(value[i]);
                }
            }
        }

        public string File
        {
            get { return _File; }
            set
            {
                _File = value;
                // The ID becomes the name part of the path, so a file at a/b/m1 gets the ID m1.
                _MessageID = Path.GetFileName(_File);
            }
        }

        public MsgInfoMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// A unit matches if its encodePass result equals vbSN ignoring case, if it equals vbSN
        /// exactly, or if the entry is ALL in any case. An empty target list never matches.
        /// </summary>
        public bool checkvbSN(string vbSN)
        {
            for(int i=0; i<_TargetUnit.Count; i++)
            {
                if (string.Compare(vbServerInterface.encodePass(_TargetUnit[i]), vbSN, true) == 0)
                    return true;
                if (_TargetUnit[i] == vbSN || string.Compare(_TargetUnit[i], "ALL", true) ==0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when vbSN was already recorded. When it was not recorded and doAdd is
        /// set, the unit is added and the file is saved, but false is still returned.
        /// </summary>
        public bool checkvbSNReceived(string vbSN, bool doAdd)
        {
            for (int i = 0; i < _UnitReceived.Count; i++)
            {
                if (string.Compare(vbServerInterface.encodePass(_UnitReceived[i]), vbSN, true) == 0)
                    return true;
                if (_UnitReceived[i] == vbSN)
                    return true;
            }

            // add it
            if (doAdd)
            {
                // Searches 40000 through 49999 for a number whose encodePass result equals vbSN.
                // If one is found, that number is stored in place of vbSN; otherwise vbSN is
                // stored as given.
                for (int i = 40000; i < 50000; i++)
                {
                    if (string.Compare(vbServerInterface.encodePass(i.ToString()), vbSN, true) == 0)
                    {
                        vbSN = i.ToString();
                        break;
                    }
                }
                _UnitReceived.Add(vbSN);
                save();
            }
            return false;
        }

        /// <summary>
        /// Does nothing when File is not set. FileMode.Create replaces any existing file.
        /// </summary>
        public void save()
        {
            if (_File != null)
            {
                SlipStream str = new SlipStream(_File, FileMode.Create);
                BuildPacket(ref str, null);
                str.Close();
            }
        }
        #endregion

        #region Public gui
        /// <summary>
        /// Display text chosen by message type. Any type other than the four shown falls through to
        /// the unknown form with the raw message.
        /// </summary>
        public string NiceMessage
        {
            get
            {
                switch (_MessageType)
                {
                    case MessageType.Message:
                        return "Msg: " + _Message;

                    case MessageType.Proflash:
                        return "Proflash to " + _Message;

                    case MessageType.SiteChange:
                        return "Site Change to '" + _Message + "'";

                    case MessageType.vbServerChange:
                        return "Remote Comms Change to '" + _Message + "'";
                }

                return "unknown (" + _Message + ")";
            }
        }
        #endregion
    }
}
