/*
 * Carries one Email string for the EmailRemove type, tagged with the Analyst permission value.
 * getFields lists the label, getField and setField map it to _Email, and any other label gives
 * null or false. The Email property shares the field, and ToString appends the address.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.EmailRemove, false, vbServerPermissions.Analyst)]
    public class vbServerEmailRemove : vbServerEntity
    {
        private static string[] AllowedFields = { "Email" };
        private string _Email;

        public vbServerEmailRemove()
            : base(vbServerType.EmailRemove, false)
        {
        }

        public override string ToString()
        {
            // A null address concatenates as an empty string.
            return "vbServerEmailRemove: " + _Email;
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Email":
                    return new string[] { _Email };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Email":
                    _Email = value;
                    return true;
                default:
                    return false;
            }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
    }
}
