/*
 * Builds a user object from a vbServerUserInfoResponse by copying its name, client IDs, valid
 * sites, valid users and permission, and gives users a sort order. The three lists are private,
 * and the array properties hand out copies, so callers can only change a list by assigning a whole
 * new array.
 */
using System;
using System.Collections.Generic;
using Telveria.Protocol.vbServer.IF;

namespace Telveria.Protocol.vbServer
{
    public class vbServerUser : vbServerPermissionIF, IComparable<vbServerUser>
    {
        #region Class members

        private string _Username;
        private List<string> _ClientID = new List<string>();
        private List<string> _ValidSite = new List<string>();
        private List<string> _ValidUsers = new List<string>();

        #endregion

        #region Class creation

        /// <summary>
        /// Copies each list entry by entry into this object's own lists, so later changes to the
        /// response do not show here. _Permissions is a member inherited from vbServerPermissionIF.
        /// </summary>
        public vbServerUser(vbServerUserInfoResponse xUserInfo)
        {
            _Username = xUserInfo.Username;
            _ClientID.AddRange(xUserInfo.ClientID);
            _ValidSite.AddRange(xUserInfo.ValidSite);
            _ValidUsers.AddRange(xUserInfo.ValidUsers);
            _Permissions = xUserInfo.Permission;
        }
        public override string ToString()
        {
            return ("vbServerUser: " + _Username + " (Sites=" + _ValidSite.Count + ")");
        }
        #endregion

        #region Public properties

        public string Username
        {
            get { return (_Username); }
            set { _Username = value; }
        }

        public string FirstClientID
        {
            get 
            {
                if (_ClientID.Count > 0)
                    return _ClientID[0];
                return null;
            }
        }

        /// <summary>
        /// The getter returns a fresh array on each call. The setter replaces the whole list, and a
        /// null value leaves it empty.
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

        #endregion

        #region Implements IComparable

		/// <summary>
		/// Sorts first by the first client ID, ignoring case, with null placed before any text.
		/// Next it sorts by GetIconIdx in descending order, because other minus this is positive
		/// when this value is smaller: 1 against 3 gives 2, which places this user later. Last it
		/// sorts by username, ignoring case.
		/// </summary>
		public int CompareTo(vbServerUser other)
		{
            int cmp = string.Compare(FirstClientID, other.FirstClientID, true);
            if (cmp == 0)
                cmp = other.GetIconIdx - GetIconIdx;
			if(cmp == 0)
				cmp = string.Compare(Username, other.Username, true);
            return cmp;
        }
        #endregion
    }
}
