/*
 * Narrows a listing by ClientID, SiteName, FolderName and Date for the RecordListExtend type,
 * tagged with the SuperUser permission value. getFields returns the four labels, getField wraps
 * each value in a one-element array, and setField stores the given string. The public properties
 * share the same fields, and any other label gives null or false.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.RecordListExtend, false, vbServerPermissions.SuperUser)]
    public class vbServerRecordListExtend : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "ClientID", "SiteName", "FolderName", "Date" };
        private string _ClientID;
        private string _SiteName;
        private string _FolderName;
        /// <summary>
        /// Date is kept as plain text; it is not parsed or checked here, so any string is accepted
        /// and returned unchanged.
        /// </summary>
        private string _Date;

        public vbServerRecordListExtend()
            : base(vbServerType.RecordListExtend, false)
        {
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// A field that was never set still yields a one-element array holding null, which is
        /// different from the plain null returned for an unknown label.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "ClientID":
                    return new string[] { _ClientID };
                case "SiteName":
                    return new string[] { _SiteName };
                case "FolderName":
                    return new string[] { _FolderName };
                case "Date":
                    return new string[] { _Date };
                default:
                    return null;
            }
        }

        /// <summary>
        /// A repeated label overwrites the earlier value; the labels must match exactly, since the
        /// switch compares case-sensitively.
        /// </summary>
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
                case "FolderName":
                    _FolderName = value;
                    return true;
                case "Date":
                    _Date = value;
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

        public string FolderName
        {
            get { return _FolderName; }
            set { _FolderName = value; }
        }

        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
    }
}
