/*
 * Holds one client ID and the site names attached to it, and exposes both to the vbServerEntity
 * field machinery through getFields, getField and setField. Field writes arrive one value per
 * call, so repeated setField("SiteName") calls build the list up, while the SiteName property
 * replaces the whole list. Instances sort by ClientID, ignoring case.
 */
using System;
using Telveria.Protocol;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.ClientVBInfo, false)]
    public class vbServerClientVBInfo : vbServerEntity, IComparable<vbServerClientVBInfo>
    {
        #region Public

        #region "Public Properties"

        public string ClientID
        {
            get
            {
                return this._ClientID;
            }
            set
            {
                this._ClientID = value;
            }
        }
        /// <summary>
        /// The getter hands out a fresh array, so callers cannot change the internal list through
        /// it; the setter clears the list first and treats null as an empty list.
        /// </summary>
        public string[] SiteName
        {
            get
            {
                return this._SiteName.ToArray();
            }
            set
            {
                this._SiteName.Clear();
                if (value != null)
                {
                    this._SiteName.AddRange(value);
                }
            }
        }
        #endregion

        public vbServerClientVBInfo()
            : base(vbServerType.ClientVBInfo, false)
        {
        }
        public vbServerClientVBInfo Copy()
        {
            vbServerClientVBInfo info = new vbServerClientVBInfo();
            info._ClientID = this._ClientID;
            // Goes through the property so the copy gets its own list instead of sharing this one.
            info.SiteName = this.SiteName;
            return info;
        }

        #endregion

        #region Internal

        private static string[] AllowedFields = new string[]
		{
			"ClientID","SiteName"
		};

        internal override string[] getFields()
        {
            return AllowedFields;
        }
        /// <summary>
        /// SiteName comes back as every stored name in one array, while ClientID is a one-element
        /// array; an unknown label gives null.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "ClientID":
                    return new string[] { this._ClientID };
                case "SiteName":
                    return this.SiteName;
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "ClientID":
                    this._ClientID = value;
                    return true;
                case "SiteName":
                    // Appends instead of replacing: sending "s1" and then "s2" leaves both names
                    // in the list.
                    this._SiteName.Add(value);
                    return true;
            }
            return false;
        }

        #endregion

        #region Private
        private string _ClientID;
        private System.Collections.Generic.List<string> _SiteName = new System.Collections.Generic.List<string>();
        public int CompareTo(vbServerClientVBInfo other)
        {
            // Ignores case, so "abc" and "ABC" compare as equal.
            return string.Compare(this._ClientID, other._ClientID, true);
        }
        public void Add(string siteName)
        {
            this._SiteName.Add(siteName);
        }
        #endregion

    }
}
