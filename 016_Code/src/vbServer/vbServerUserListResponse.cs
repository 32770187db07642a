/*
 * Holds a list of user names filled from Username labels and handed out as a copied array.
 * AddUsername skips names already present, ignoring case, while setField appends every value it
 * receives.
 */
using System.Collections.Generic;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UserListResponse, false)]
    public class vbServerUserListResponse : vbServerEntity
    {
        private static string[] AllowedFields = new string[] {
					    "Username"
				    };

        private List<string> _Username = new List<string>();

        public vbServerUserListResponse() : base(vbServerType.UserListResponse, false) { }

        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Username":
                    // All names are written together as one array.
                    return Username;
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Username":
                    _Username.Add(value);
                    return true;
            }
            return false;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The getter copies into a new array on each call. The setter clears the list first and
        /// treats null as empty.
        /// </summary>
        public string[]    Username
        {
            get
            {
                string[] list = new string[_Username.Count];
                for (int i = 0; i < _Username.Count; i++) list[i] = _Username[i];
                return list;
            }

            set
            {
                _Username.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                        _Username.Add(value[i]);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Compares ignoring case, so adding ADMIN when admin is stored changes nothing and the
        /// stored spelling stays.
        /// </summary>
        public void AddUsername(string name)
        {
            for(int i=0; i<_Username.Count; i++)
                if (string.Compare(_Username[i], name, true) == 0)
                    return;
            _Username.Add(name);
        }

        #endregion
    }
}
