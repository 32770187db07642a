/*
 * Carries a message for the Message type, tagged with the Analyst permission value: a ClientID, a
 * MessageType, any number of TargetUnit strings, a Message text and an optional SlipStream file.
 * The string setField fills the text fields, appending each TargetUnit value to a list, and the
 * SlipStream overload stores the file. getField returns the text fields as string arrays, and
 * getStreamField returns the file. The public properties share the same storage, so values set by
 * label or by property are seen both ways.
 */
namespace Telveria.Protocol.vbServer
{
    using Telveria.Common;
    using Telveria.Common.IO;
    using System;
    using System.Collections.Generic;

    [vbServerType(vbServerType.Message, true, vbServerPermissions.Analyst)]
    public class vbServerMessage : vbServerEntity
    {
        /// <summary>
        /// The stream field is listed with a "&gt;" prefix, while getStreamField and the SlipStream
        /// setField overload match the bare name "MessageFile".
        /// </summary>
        private static string[] AllowedFields = new string[] { "ClientID", "MessageType", "TargetUnit", "Message", ">MessageFile" };
        private string _ClientID;
        private MessageType _MessageType;
        private List<string> _TargetUnit;
        private string _Message;
        private SlipStream _MessageFile;

        public vbServerMessage()
            : base(vbServerType.Message, true)
        {
            // The list is created here so that setField can append from the first call and the
            // TargetUnit getter always has a list to copy.
            _TargetUnit = new List<string>();
        }

        public override string ToString()
        {
            // The enum is concatenated by its member name, not its number; for example, it gives
            // "vbServerMessage: <name> (hello)" for the text "hello".
            return "vbServerMessage: " + _MessageType + " (" + _Message + ")";
        }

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
                case "MessageType":
                    // The enum is written as its integer so that setField can parse it back with
                    // Convert.ToInt32.
                    return new string[] { ((int)_MessageType).ToString() };
                case "TargetUnit":
                    // The property getter copies the list into a new array, so this case can
                    // return any number of entries, including an empty array when no targets were
                    // set.
                    return TargetUnit;
                case "Message":
                    return new string[] { _Message };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "ClientID":
                    _ClientID = value;
                    return true;
                case "MessageType":
                    // A null string parses as 0; text that does not parse throws, the exception is
                    // swallowed, and the case still reports true with the previous MessageType
                    // kept.
                    try
                    {
                        _MessageType = (MessageType)Convert.ToInt32(value);
                    }
                    catch { }
                    return true;
                case "TargetUnit":
                    // Each call appends instead of replacing: setting "TargetUnit" to "A" and then
                    // "B" gives a getField result of {"A", "B"}, and a repeated value appears
                    // twice.
                    _TargetUnit.Add(value);
                    return true;
                case "Message":
                    _Message = value;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the bare name "MessageFile" matches; the result is null when no stream was set or
        /// the label is unknown.
        /// </summary>
        internal override SlipStream getStreamField(string label)
        {
            switch (label)
            {
                case "MessageFile":
                    return _MessageFile;
                default:
                    return null;
            }
        }

        internal override bool setField(string label, SlipStream value)
        {
            switch (label)
            {
                case "MessageFile":
                    _MessageFile = value;
                    return true;
                default:
                    return false;
            }
        }

        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        public MessageType MessageType
        {
            get { return _MessageType; }
            set { _MessageType = value; }
        }

        public string[] TargetUnit
        {
            // Builds a new array from the list, so a caller changing the returned array does not
            // change this entity.
            get
            {
                string[] targetUnit = new string[_TargetUnit.Count];
                for (int ix = 0; ix < _TargetUnit.Count; ix++)
                {
                    targetUnit[ix] = _TargetUnit[ix];
                }
                return targetUnit;
            }
            set
            {
                // Assigning replaces every earlier target, including ones added through setField;
                // assigning null leaves the list empty.
                _TargetUnit.Clear();
                if (value != null)
                    for (int ix = 0; ix < value.Length; ix++)
                    {
                        _TargetUnit.Add(value[ix]);
                    }
            }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        public SlipStream MessageFile
        {
            get { return _MessageFile; }
            set { _MessageFile = value; }
        }
    }
}
