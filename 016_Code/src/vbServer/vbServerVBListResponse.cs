/*
 * Holds a list of values read from VBSN labels, stored in an untyped ArrayList and handed back as
 * a string array.
 */
using System.Collections;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.VBListResponse, false)]
    public class vbServerVBListResponse : vbServerEntity
    {
        private static string[] AllowedFields = new string[] {
					    "VBSN"
				    };

        /// <summary>
        /// Untyped, so the VBList getter casts each entry back to string. setField, AddVB and the
        /// setter only ever add strings.
        /// </summary>
        private ArrayList _VBList = new ArrayList();

        public vbServerVBListResponse() : base(vbServerType.VBListResponse, false) { }

        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "VBSN":
                    return VBList;
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "VBSN":
                    // Each VBSN label appends one entry, and duplicates stay.
                    _VBList.Add(value);
                    return true;
            }
            return false;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Builds a new array on each call. Assigning replaces all entries, and null leaves the
        /// list empty.
        /// </summary>
        public string[] VBList
        {
            get
            {
                string[] list = new string[_VBList.Count];
                for (int i = 0; i < _VBList.Count; i++) list[i] = (string)_VBList[i];
                return list;
            }

            set
            {
                _VBList.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                        _VBList.Add(value[i]);
                }
            }
        }

        #endregion

        #region Public methods

        public void AddVB(string name)
        {
            // Appends without a duplicate check.
            _VBList.Add(name);
        }

        #endregion
    }
}
