/*
 * Carries a single IP string for the ConnectionDelete type, tagged with the SuperUser permission
 * value. getFields advertises the one label, and getField and setField map that label to the _IP
 * field, returning null or false for any other label. The IP property reads and writes the same
 * field, so a value set through either path is seen through the other.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.ConnectionDelete, false, vbServerPermissions.SuperUser)]
    public class vbServerConnectionDelete : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "IP" };
        private string _IP;

        public vbServerConnectionDelete()
            : base(vbServerType.ConnectionDelete, false)
        {
        }

        public override string ToString()
        {
            // A null IP concatenates as an empty string, which leaves only the prefix.
            return "vbServerConnectionDelete: " + _IP;
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "IP":
                    return new string[] { _IP };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "IP":
                    _IP = value;
                    return true;
                default:
                    return false;
            }
        }

        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
    }
}
