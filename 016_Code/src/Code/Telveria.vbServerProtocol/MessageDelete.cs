/*
 * Names one client and any number of message IDs for the MessageDelete type, tagged with the
 * Analyst permission value. Each setField call with "MessageID" appends to a list, while
 * "ClientID" overwrites a single string. getField and the MessageID property hand back copies of
 * the list as an array. Any other label gives null or false.
 */
namespace Telveria.Protocol.vbServer
{
    using System.Collections.Generic;

    [vbServerType(vbServerType.MessageDelete, true, vbServerPermissions.Analyst)]
    public class vbServerMessageDelete : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "ClientID", "MessageID" };
        private string _ClientID;
        private List<string> _MessageID;

        public vbServerMessageDelete()
            : base(vbServerType.MessageDelete, true)
        {
            // Creating the list here lets setField append from the first call and lets ToString
            // read Count on an empty entity.
            _MessageID = new List<string>();
        }

        public override string ToString()
        {
            // The count check keeps ToString from indexing an empty list; with IDs "x" and "y" it
            // yields "vbServerMessageDelete: 2 Msg (x)", and with none it yields
            // "vbServerMessageDelete: 0 Msg".
            if (_MessageID.Count > 0)
                return "vbServerMessageDelete: " + _MessageID.Count + " Msg (" + _MessageID[0] + ")";

            return "vbServerMessageDelete: " + _MessageID.Count + " Msg";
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
                case "MessageID":
                    // Returns a fresh array with every collected ID in the order added, or an
                    // empty array when none were added.
                    return MessageID;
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
                case "MessageID":
                    // IDs accumulate across calls, and duplicates are kept.
                    _MessageID.Add(value);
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

        public string[] MessageID
        {
            get
            {
                string[] ids = new string[_MessageID.Count];
                for (int ix = 0; ix < _MessageID.Count; ix++)
                {
                    ids[ix] = _MessageID[ix];
                }
                return ids;
            }
            set
            {
                // Assigning replaces all IDs gathered so far, whether they came from setField or
                // an earlier assignment; null leaves the list empty.
                _MessageID.Clear();
                if (value != null)
                    for (int ix = 0; ix < value.Length; ix++)
                    {
                        _MessageID.Add(value[ix]);
                    }
            }
        }
    }
}
