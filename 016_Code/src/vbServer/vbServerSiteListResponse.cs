/*
 * Holds a list of site names, filled one name per SiteName label and handed out as a copied array.
 */
using System.Collections.Generic;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.SiteListResponse, false)]
    public class vbServerSiteListResponse : vbServerEntity
    {
        private static string[] AllowedFields = new string[] {
					    "SiteName"
				    };

        private List<string> _SiteList = new List<string>();

        public vbServerSiteListResponse() : base(vbServerType.SiteListResponse, false) { }

        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "SiteName":
							// Returns every stored site as one array, so a single label carries
							// all the names.
							return SiteList;
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "SiteName":
                    // Each SiteName label appends one entry, and duplicates are kept.
                    _SiteList.Add(value);
                    return true;
            }
            return false;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The getter builds a new array on each call. The setter replaces the whole list, and null
        /// gives an empty list.
        /// </summary>
        public string[] SiteList
        {
            get
            {
                string[] list = new string[_SiteList.Count];
                for (int i = 0; i < _SiteList.Count; i++) list[i] = _SiteList[i];
                return list;
            }

            set
            {
                _SiteList.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                        _SiteList.Add(value[i]);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Appends without checking for an existing name, unlike AddUsername in the user list.
        /// </summary>
        public void AddSite(string name)
        {
            _SiteList.Add(name);
        }

        #endregion
    }
}
