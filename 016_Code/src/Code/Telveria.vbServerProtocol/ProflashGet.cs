/*
 * Carries one MessageID string for the ProflashGet type, tagged with the vbX permission value.
 * getFields lists the label, getField and setField map it to _MessageID, and any other label gives
 * null or false. The MessageID property shares the field, and ToString includes the ID only when
 * it is set.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.ProflashGet, false, vbServerPermissions.vbX)]
    public class vbServerProflashGet : vbServerEntity
    {
        private static string[] AllowedFields = { "MessageID" };
        private string _MessageID;

        /// <summary>
        /// The base constructor receives true here, while the attribute above passes false.
        /// </summary>
        public vbServerProflashGet()
            : base(vbServerType.ProflashGet, true)
        {
        }

        public override string ToString()
        {
            // A null ID gives the bare name, and "42" gives "vbServerProflashGet: MsgID='42'"; an
            // empty string still takes the second branch and shows empty quotes.
            if (_MessageID == null)
                return "vbServerProflashGet";
            else
                return "vbServerProflashGet: MsgID='" + _MessageID + "'";
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "MessageID":
                    return new string[] { _MessageID };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "MessageID":
                    _MessageID = value;
                    return true;
                default:
                    return false;
            }
        }

        public string MessageID
        {
            get { return _MessageID; }
            set { _MessageID = value; }
        }
    }
}
