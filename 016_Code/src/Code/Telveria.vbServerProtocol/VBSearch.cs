/*
 * Carries one vbXSN string for the VBSearch type, tagged with the Analyst permission value.
 * getFields lists the label, getField and setField map it to _vbXSN, and any other label gives
 * null or false. The vbXSN property shares the field, and ToString appends the value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.VBSearch, false, vbServerPermissions.Analyst)]
    public class vbServerVBSearch : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "vbXSN" };
        private string _vbXSN;

        public vbServerVBSearch()
            : base(vbServerType.VBSearch, false)
        {
        }

        public override string ToString()
        {
            // A null value concatenates as an empty string, leaving only the prefix.
            return "vbServerVBSearch: " + _vbXSN;
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "vbXSN":
                    return new string[] { _vbXSN };
                default:
                    return null;
            }
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "vbXSN":
                    _vbXSN = value;
                    return true;
                default:
                    return false;
            }
        }

        public string vbXSN
        {
            get { return _vbXSN; }
            set { _vbXSN = value; }
        }
    }
}
