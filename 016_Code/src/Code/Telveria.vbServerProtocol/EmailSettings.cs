/*
 * Carries one Email string for the EmailSettings type, tagged with the AscentL1User permission
 * value. getFields lists the label, getField and setField map it to _Email, and any other label
 * gives null or false. The Email property shares the field, and ToString appends the address.
 */
namespace Telveria.Protocol.vbServer
{
    using Telveria.Common.Defines;

    [vbServerType(vbServerType.EmailSettings, false, vbServerPermissions.AscentL1User)]
    public class vbServerEmailSettings : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "Email" };
        private string _Email;

        public vbServerEmailSettings()
            : base(vbServerType.EmailSettings, false)
        {
        }

        public override string ToString()
        {
            return "vbServerEmailSettings: " + _Email;
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// The value is wrapped in a one-element array even when it is null; only an unknown label
        /// yields null.
        /// </summary>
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
