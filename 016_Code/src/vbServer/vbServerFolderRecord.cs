/*
 * Holds one folder's name and the records inside it, and fills or reads that list through the
 * entity's multi-field hooks. When reading, setField stores the record ID, and the following
 * createFieldMulti call either reuses the record whose ID matches, ignoring case, or adds a new
 * one. When writing, getFieldMultiStart sorts the records by date and resets the cursor. Repeated
 * getFieldMulti calls with a null value then walk the records in order until one returns null.
 */
using System;
using System.Collections.Generic;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.FolderRecord, false)]
    public class vbServerFolderRecord : vbServerEntity
    {
        /// <summary>
        /// The switches below handle the second entry under the name RecordID, without the leading
        /// '#'.
        /// </summary>
        private static string[] AllowedFields = new string[] {
                "FolderName",
			    "#RecordID"
		    };

        private string _FolderName;
        private vbServerRecord selectedFld;
        private int RecordStart;
        /// <summary>
        /// Holds the last ID passed to setField. createFieldMulti reads it, and nothing clears it
        /// afterwards.
        /// </summary>
        private string lastRecordID;

        private List<vbServerRecord> RecordList = new List<vbServerRecord>();

        public vbServerFolderRecord() : base(vbServerType.FolderRecord, false) { }

        public override string ToString()
        {
            return "vbServerFolderRecord: " + _FolderName + " (" + RecordList.Count + ")";
        }
 
        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }

        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "FolderName":
                    return new string[] { _FolderName };
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "FolderName":
                    _FolderName = value;
                    return true;

                case "RecordID":
                    lastRecordID = value;
                    return true;
            }
            return false;
        }

        internal override void getFieldMultiStart()
        {
            RecordStart = 0;
            // The sort relies on vbServerRecord.CompareTo, which orders records by date.
            RecordList.Sort();
        }

        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;
            switch (parent)
            {
                case "RecordID":
                    // A null value walks the list from the cursor. Any other value looks up that
                    // ID instead and leaves the cursor where it is.
                    if (pvalue == null)
                    {
                        if (RecordStart < RecordList.Count)
                        {
                            selectedFld = RecordList[RecordStart];
                            RecordStart++;
                        }
                    }
                    else
                    {
                        selectedFld = getRecord(pvalue);
                    }
                    break;
            }
            return selectedFld;
        }

        internal override vbServerEntity createFieldMulti(string parent)
        {
            vbServerRecord fld;
            switch (parent)
            {
                case "RecordID":
                    fld = getRecord(lastRecordID);
                    // With no pending ID, nothing is created and null is returned. A repeated ID
                    // returns the existing record instead of adding a duplicate.
                    if (fld == null && lastRecordID != null)
                    {
                        fld = new vbServerRecord();
                        fld.setField(parent, lastRecordID);
                        RecordList.Add(fld);
                    }
                    return fld;
            }
            return null;
        }

        #endregion

        #region Public properties

        public string FolderName
        {
            get { return (_FolderName); }
            set { _FolderName = value; }
        }

        public int count
        {
            get { return (RecordList.Count); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns null for any position outside 0 to count minus one.
        /// </summary>
        public vbServerRecord get(int pos)
        {
            if (pos >= 0 && pos < RecordList.Count)
                return ((vbServerRecord)RecordList[pos]);
            return (null);
        }

        public vbServerRecord getRecord(string RecordID)
        {
            foreach (vbServerRecord fld in RecordList)
                if (string.Compare(fld.RecordID, RecordID, true) == 0)
                    return (fld);
            return (null);
        }

        public void addRecord(vbServerRecord fld)
        {
            RecordList.Add(fld);
        }

        #endregion

    }
}
