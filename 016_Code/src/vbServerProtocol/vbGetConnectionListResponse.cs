/*
 * Holds a list of connection entries sent as one response, and lets the vbServerEntity machinery
 * read and build that list one entry at a time. When parsing, setField("UniqueID") records an ID
 * in lastUniqueID, and a following createFieldMulti("UniqueID") finds or creates the entry with
 * that ID. When writing, getFieldMultiStart resets a cursor, and getFieldMulti then either walks
 * the list in order or looks up one entry by ID. The cursor and lastUniqueID are state shared
 * between these calls, so their results depend on that order.
 */
using System;
using Telveria.Protocol;

namespace Telveria.Protocol.vbServer
{
    [
        vbServerType(vbServerType.ConnectionListResponse, false)
    ]
    public class vbServerConnectionListResponse : vbServerEntity
    {
        public vbServerConnectionListResponse() : base(vbServerType.ConnectionListResponse, false) { }

        public override string ToString()
        {
            return "vbServerConnectionListResponse: " + this._ConnectionList.Count;
        }

        public vbServerConnectionInfo[] ConnectionList
        {
            get
            {
                // ToArray returns a new array that holds the same entry objects.
                return (this._ConnectionList.ToArray());
            }
            set
            {
                int i;
                int count;
                this._ConnectionList.Clear();
                // A null array throws here; each element is stored as a Copy, so later changes to
                // the caller's entries do not reach this list.
                count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerConnectionInfo msg = value[i].Copy(MsgInfoMode.List);
                    this._ConnectionList.Add(msg);
                }
            }
        }

        #region Private
        private vbServerConnectionInfo selectedFld;
        private int MessageStart;
        private System.Collections.Generic.List<vbServerConnectionInfo> _ConnectionList = new System.Collections.Generic.List<vbServerConnectionInfo>();
        /// <summary>
        /// -1 means no ID has been received yet, and createFieldMulti creates nothing while it
        /// holds that value.
        /// </summary>
        private int lastUniqueID = -1;

        #endregion

        #region Internal

        /// <summary>
        /// The entry carries a '#' prefix, while setField, getFieldMulti and createFieldMulti match
        /// the bare name "UniqueID".
        /// </summary>
        private static string[] AllowedFields = new string[]
		{
			"#UniqueID"
		};

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "UniqueID":
                    try { this.lastUniqueID = ConvertExtend.ToInt32((object)value); }
                    catch { }
                    return true;
            }
            return false;
        }
        internal override void getFieldMultiStart()
        {
            MessageStart = 0;
        }
        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;
            switch (parent)
            {
                case "UniqueID":
                    // A null pvalue means sequential reading: each call returns the next entry,
                    // and returns null once every entry has been handed out.
                    if (pvalue == null)
                    {
                        if (MessageStart < this._ConnectionList.Count)
                        {
                            selectedFld = this._ConnectionList[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        int queryUniqueID = -1;
                        // Unparseable text leaves the query at -1, so the lookup finds only an
                        // entry whose ID is -1.
                        try { queryUniqueID = ConvertExtend.ToInt32((object)pvalue); }
                        catch { }
                        selectedFld = this.getMessage(queryUniqueID);
                    }
                    break;
            }
            return selectedFld;
        }

        internal override vbServerEntity createFieldMulti(string parent)
        {
            vbServerConnectionInfo fld;
            switch (parent)
            {
                case "UniqueID":
                    fld = this.getMessage(this.lastUniqueID);
                    // Example: with lastUniqueID 7 and no matching entry, a new entry with ID 7 is
                    // added and returned; a second call finds and returns that same entry.
                    if (fld == null && this.lastUniqueID != -1)
                    {
                        fld = new vbServerConnectionInfo();
                        fld.setField(parent, this.lastUniqueID.ToString());
                        this._ConnectionList.Add(fld);
                    }
                    return fld;
            }
            return null;
        }

        /// <summary>
        /// A linear scan that returns the first entry with the given ID, or null if there is none.
        /// </summary>
        public vbServerConnectionInfo getMessage(int UniqueID)
        {
            int i;
            int count;
            vbServerConnectionInfo msg;
            count = this._ConnectionList.Count;
            for (i = 0; i < count; i++)
            {
                msg = this._ConnectionList[i];
                if (msg.UniqueID == UniqueID)
                {
                    return msg;
                }
            }
            return null;
        }

        public void Add(vbServerConnectionInfo info)
        {
            this._ConnectionList.Add(info);
        }
        #endregion
    }
}
