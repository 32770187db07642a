/*
 * Names one record by SiteName, FolderName and RecordID for the RecordDelete type, tagged with the
 * AscentL1User permission value. getFields lists the three labels, and getField and setField map
 * each one to its string field, giving null or false for any other label. The public properties
 * share the same fields, and no ToString override is present.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.RecordDelete, true, vbServerPermissions.AscentL1User)]
    public class vbServerRecordDelete : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "SiteName", "FolderName", "RecordID" };
        private string _SiteName;
        private string _FolderName;
        private string _RecordID;

        /// <summary>
        /// The base constructor receives false, while the attribute above passes true.
        /// </summary>
        public vbServerRecordDelete()
            : base(vbServerType.RecordDelete, false)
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
                case "SiteName":
                    return new string[] { _SiteName };
                case "FolderName":
                    return new string[] { _FolderName };
                case "RecordID":
                    return new string[] { _RecordID };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each value is stored unchanged and replaces any earlier value for the same label; no
        /// label here accumulates values.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "SiteName":
                    _SiteName = value;
                    return true;
                case "FolderName":
                    _FolderName = value;
                    return true;
                case "RecordID":
                    _RecordID = value;
                    return true;
                default:
                    return false;
            }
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

        public string RecordID
        {
            get { return _RecordID; }
            set { _RecordID = value; }
        }
    }
}
