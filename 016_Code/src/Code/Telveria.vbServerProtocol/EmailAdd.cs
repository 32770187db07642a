/*
 * Carries one Email string for the EmailAdd type, tagged with the Analyst permission value.
 * getFields lists the label, and getField and setField map it to _Email, returning null or false
 * for any other label. The Email property shares the same field.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.EmailAdd, false, vbServerPermissions.Analyst)]
    public class vbServerEmailAdd : vbServerEntity
    {
        private static string[] AllowedFields = { "Email" };
        private string _Email;

        public vbServerEmailAdd()
            : base(vbServerType.EmailAdd, false)
        {
        }

        public override string ToString()
        {
            return "vbServerEmailAdd";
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
                    // The value is wrapped in a one-element array even when it is null, so every
                    // known label yields an array.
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
