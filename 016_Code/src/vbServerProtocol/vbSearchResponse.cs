/*
 * Collects client entries, each a client ID with its site names, into one search response, and
 * lets the vbServerEntity machinery read and build them one entry at a time. Parsing works in
 * pairs: setField("ClientID") stores lastClientID, then createFieldMulti("ClientID") returns the
 * entry with that ID or adds a new one. Writing starts with getFieldMultiStart, which resets the
 * cursor, followed by repeated getFieldMulti calls. Client IDs are matched ignoring case
 * throughout, so "ABC" and "abc" share one entry.
 */
using System;
using System.Collections.Generic;
using Telveria.Protocol;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.VBSearchResponse, false)]
    public class vbServerVBSearchResponse : vbServerEntity
    {
        public vbServerVBSearchResponse() : base(vbServerType.VBSearchResponse, false) { }

        #region Private
        private vbServerClientVBInfo selectedFld;
        private int MessageStart;
        private string lastClientID;
        private System.Collections.Generic.List<vbServerClientVBInfo> _ClientList = new System.Collections.Generic.List<vbServerClientVBInfo>();

        #endregion

        #region Internal

        /// <summary>
        /// The '#' prefix appears only here; the methods below match the bare label "ClientID".
        /// </summary>
        private static string[] AllowedFields = new string[]
		{
			"#ClientID"
		};

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "ClientID":
                    this.lastClientID = value;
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
                case "ClientID":
                    // A null pvalue steps through the list in order and yields null after the last
                    // entry; any other value is a lookup that ignores case.
                    if (pvalue == null)
                    {
                        if (MessageStart < this._ClientList.Count)
                        {
                            selectedFld = this._ClientList[MessageStart];
                            MessageStart++;
                        }
                    }
                    else
                    {
                        selectedFld = this.getMessage(pvalue);
                    }
                    break;
            }
            return selectedFld;
        }

        internal override vbServerEntity createFieldMulti(string parent)
        {
            vbServerClientVBInfo fld;
            switch (parent)
            {
                case "ClientID":
                    fld = this.getMessage(this.lastClientID);
                    // A null lastClientID, meaning no ID has been set yet, creates nothing; the
                    // lookup before it returns null in that case unless some entry also has a null
                    // ID.
                    if (fld == null && this.lastClientID != null)
                    {
                        fld = new vbServerClientVBInfo();
                        fld.setField(parent, this.lastClientID);
                        this._ClientList.Add(fld);
                    }
                    return fld;
            }
            return null;
        }

        /// <summary>
        /// A linear scan that returns the first entry whose ClientID equals clientID ignoring case,
        /// or null if there is none.
        /// </summary>
        public vbServerClientVBInfo getMessage(string clientID)
        {
            int i;
            int count;
            vbServerClientVBInfo msg;
            count = this._ClientList.Count;
            for (i = 0; i < count; i++)
            {
                msg = this._ClientList[i];
                if (String.Compare(msg.ClientID, clientID, true) == 0)
                {
                    return msg;
                }
            }
            return null;
        }

        public vbServerClientVBInfo[] ClientVBList
        {
            // Builds a new array of the same entry objects, so changing an entry through it
            // changes this response.
            get
            {
                int i;
                int count;
                vbServerClientVBInfo[] result;
                count = this._ClientList.Count;
                result = new vbServerClientVBInfo[count];
                for (i = 0; i < count; i++)
                {
                    result[i] = this._ClientList[i];
                }
                return result;
            }
            set
            {
                int i;
                int count;
                this._ClientList.Clear();
                // A null array throws; each entry is stored as a Copy, with its own site list.
                count = value.Length;
                for (i = 0; i < count; i++)
                {
                    vbServerClientVBInfo msg = value[i].Copy();
                    this._ClientList.Add(msg);
                }
            }
        }
        /// <summary>
        /// Groups sites by client: Add("A","s1") followed by Add("a","s2") gives one entry with
        /// ClientID "A" and sites s1 and s2.
        /// </summary>
        public void Add(string clientID, string siteName)
        {
            vbServerClientVBInfo client;
            client = this.getMessage(clientID);
            if (client == null)
            {
                client = new vbServerClientVBInfo();
                client.ClientID = clientID;
                this._ClientList.Add(client);
            }
            client.Add(siteName);
        }
        #endregion

    }
}
