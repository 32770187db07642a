/*
 * Names a site by ClientID and SiteName for the VBListExtend type, tagged with the SuperUser
 * permission value. getFields returns both labels, getField wraps each value in a one-element
 * array, and setField stores the given string. Any other label gives null or false, and the public
 * properties share the same two fields.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.VBListExtend, false, vbServerPermissions.SuperUser)]
    public class vbServerVBListExtend : vbServerEntity
    {
        private static string[] AllowedFields = { "ClientID", "SiteName" };
        private string _ClientID;
        private string _SiteName;

        public vbServerVBListExtend()
            : base(vbServerType.VBListExtend, false)
        {
        }

        internal override string[] getFields()
        {
            // Returns the shared static array itself, not a copy, so every instance hands out the
            // same label list.
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "ClientID":
                    return new string[] { _ClientID };
                case "SiteName":
                    return new string[] { _SiteName };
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
                case "SiteName":
                    _SiteName = value;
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

        public string SiteName
        {
            get { return _SiteName; }
            set { _SiteName = value; }
        }
    }
}
