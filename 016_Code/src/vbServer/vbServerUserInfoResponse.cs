/*
 * Carries one user's name, client IDs, valid sites, valid users and permission, moving them
 * between the wire labels and typed properties. vbServerUser copies these values into its own
 * object. Each of the three list fields grows by one entry per setField call, so a reply with
 * repeated labels yields the full lists. getField returns each list whole as a fresh array.
 */
using System;
using System.Collections.Generic;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UserInfoResponse, false)]
    public class vbServerUserInfoResponse : vbServerEntity
    {
        private static string[] AllowedFields = new string[] {
					    "Username",
					    "ClientID",
					    "ValidSite",
					    "ValidUsers",
					    "Permission"
				    };

        #region Class members

        private string _Username;
        private vbServerPermissions _Permission;
        /// <summary>
        /// Starts empty, so a reply with no ClientID labels gives an empty array, not null.
        /// </summary>
        private List<string> _ClientID = new List<string>();
        private List<string> _ValidSite = new List<string>();
        private List<string> _ValidUsers = new List<string>();

        #endregion

        public vbServerUserInfoResponse() : base(vbServerType.UserInfoResponse, false) { }

        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Username":
                    return new string[] { _Username };

                case "ClientID":
                    return ClientID;

                case "ValidSite":
                    return ValidSite;

                case "ValidUsers":
                    return ValidUsers;

                case "Permission":
                    // Written as the enum's value cast to a 16-bit unsigned number. setField reads
                    // it back through Convert.ToInt32.
                    return new string[] { ((ushort)_Permission).ToString() };
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Username":
                    _Username = value;
                    return true;

                case "ClientID":
                    // Appends one ID per call, whereas the property setter replaces the whole
                    // list.
                    _ClientID.Add(value);
                    return true;

                case "ValidSite":
                    _ValidSite.Add(value);
                    return true;

                case "ValidUsers":
                    _ValidUsers.Add(value);
                    return true;

                case "Permission":
                    // A value that does not parse as a 32-bit integer leaves the permission
                    // unchanged, and the label still counts as handled.
                    try { _Permission = (vbServerPermissions)Convert.ToInt32(value); }
                    catch { }
                    return true;
            }
            return false;
        }

        #endregion

        #region Public properties

        public string Username
        {
            get { return (_Username); }
            set { _Username = value; }
        }

        /// <summary>
        /// The getter returns a new array, so changing that array has no effect here. Assigning
        /// null clears the list.
        /// </summary>
        public string[] ClientID
        {
            get { return (_ClientID.ToArray()); }
            set 
            { 
                _ClientID.Clear();

                if (value != null)
                    _ClientID.AddRange(value);
            }
        }

        public string[] ValidSite
        {
            get { return (_ValidSite.ToArray()); }
            set 
            { 
                _ValidSite.Clear();

                if (value != null)
                    _ValidSite.AddRange(value);
            }
        }

        public string[] ValidUsers
        {
            get { return (_ValidUsers.ToArray()); }
            set
            {
                _ValidUsers.Clear();

                if (value != null)
                    _ValidUsers.AddRange(value);
            }
        }

        public vbServerPermissions Permission
        {
            get { return (_Permission); }
            set { _Permission = value; }
        }

        #endregion
    }
}
