/*
 * Carries one Username string for the UserInfo type, tagged with the Analyst permission value.
 * getFields lists the label, getField and setField map it to _Username, and any other label gives
 * null or false. The Username property shares the field, and no ToString override is present.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UserInfo, false, vbServerPermissions.Analyst)]
    public class vbServerUserInfo : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "Username" };
        private string _Username;

        public vbServerUserInfo()
            : base(vbServerType.UserInfo, false)
        {
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Username":
                    return new string[] { _Username };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Username":
                    _Username = value;
                    return true;
                default:
                    return false;
            }
        }

        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
    }
}
