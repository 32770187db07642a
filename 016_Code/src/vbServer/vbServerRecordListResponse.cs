/*
 * Holds a list of folders, each a vbServerFolderRecord with its own records, and builds or walks
 * that list through the multi-field hooks. setField records a folder name. The following
 * createFieldMulti call returns the folder with that name, matched ignoring case, or adds a new
 * one. getFieldMultiStart resets the cursor without sorting, so folders are walked in the order
 * they were added.
 */
using System;
using System.Collections.Generic;


namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.RecordListResponse, false)]
    public class vbServerRecordListResponse : vbServerEntity
    {
        /// <summary>
        /// The switches below match this entry as FolderName, without the leading '#'.
        /// </summary>
        private static string[] AllowedFields = new string[] {
				        "#FolderName"
				    };

        private vbServerFolderRecord selectedFld;
        private int RecordStart;
        private string lastFolderName;

        private List<vbServerFolderRecord> RecordList = new List<vbServerFolderRecord>();

        public vbServerRecordListResponse() : base(vbServerType.RecordListResponse, false) { }

        public override string ToString()
        {
            return "vbServerRecordListResponse: " + RecordList.Count + " Folders";
        }
 
        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "FolderName":
                    lastFolderName = value;
                    return true;
            }
            return false;
        }

        internal override void getFieldMultiStart()
        {
            RecordStart = 0;
        }

        internal override vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            selectedFld = null;
            switch (parent)
            {
                case "FolderName":
                    // A null value hands out the next folder and advances the cursor. A name looks
                    // that folder up without moving the cursor. Past the end of the list, the
                    // result is null.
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
            vbServerFolderRecord fld;
            switch (parent)
            {
                case "FolderName":
                    fld = getRecord(lastFolderName);
                    // With no name set, nothing is created and null is returned. A new folder gets
                    // its name through its own setField.
                    if (fld == null && lastFolderName != null)
                    {
                        fld = new vbServerFolderRecord();
                        fld.setField(parent, lastFolderName);
                        RecordList.Add(fld);
                    }
                    return fld;
            }
            return null;
        }

        #endregion

        #region Public properties

        public int count
        {
            get { return (RecordList.Count); }
        }

        #endregion

        #region Public methods

        public vbServerFolderRecord get(int pos)
        {
            if (pos >= 0 && pos < RecordList.Count)
                return ((vbServerFolderRecord)RecordList[pos]);
            return (null);
        }

        /// <summary>
        /// Matches the argument against each folder's name, ignoring case, and returns the first
        /// match or null.
        /// </summary>
        public vbServerFolderRecord getRecord(string RecordID)
        {
            foreach (vbServerFolderRecord fld in RecordList)
                if (string.Compare(fld.FolderName, RecordID, true) == 0)
                    return (fld);
            return (null);
        }

        /// <summary>
        /// Adds the folder without checking for an existing folder of the same name.
        /// </summary>
        public void addRecord(vbServerFolderRecord fld)
        {
            RecordList.Add(fld);
        }

        #endregion

    }
}
