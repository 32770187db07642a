/*
 * Names a folder by ClientID, SiteName and FolderName for the FolderDelete type, tagged with the
 * AdminAnalyst permission value. getFields returns the three labels, and getField and setField map
 * each one to its string field, giving null or false for anything else. The public properties
 * share the same fields. No ToString override is present, so the inherited one applies.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.FolderDelete, true, vbServerPermissions.AdminAnalyst)]
    public class vbServerFolderDelete : vbServerEntity
    {
        private static string[] AllowedFields = new string[] { "ClientID", "SiteName", "FolderName" };
        private string _ClientID;
        private string _SiteName;
        private string _FolderName;

        public vbServerFolderDelete()
            : base(vbServerType.FolderDelete, false)
        {
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Each known label returns a fresh one-element array holding the current value, which may
        /// be null if it was never set.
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
                default:
                    return null;
            }
        }

        /// <summary>
        /// Values are stored exactly as given, with no trimming or checking; a later call with the
        /// same label overwrites the earlier value.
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
    }
}
