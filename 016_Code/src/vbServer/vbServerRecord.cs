/*
 * Holds one vbServer record, storing each field as the text it was given, and exposes it both by
 * label (getFields, getField, setField) and through typed properties. The Date, FirstReceived and
 * LastReceived getters reparse that stored text and return it reformatted in local time. checkData
 * and CompareTo instead compare the raw stored Date through MySimpleTime.
 */
using System;
using System.Globalization;
using Telveria.Global.Time;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.Record, false)]
    public class vbServerRecord : vbServerEntity, IComparable
    {
        /// <summary>
        /// getField and setField handle exactly these seven labels, and getFields returns them in
        /// this order.
        /// </summary>
        private static string[] AllowedFields = new string[] {
					    "RecordID",
     					    "Date",
     					    "Size",
   					    "vbXSN",
   					    "vbXName",
   					    "FirstReceived",
   					    "LastReceived"
				    };

        /// <summary>
        /// RecordFile is not among the allowed labels, so it can only be set through its property,
        /// never through setField.
        /// </summary>
        private string _RecordFile;
        private string _RecordID;
        private string _Date;
        private long _FileSize = 0;
        private string _vbXSN = null; // "U3333";
        private string _vbXName = null;
        private string _FirstReceived = null; // "2008-10-01 14:23:42";
        private string _LastReceived = null; // "2008-10-01 15:05:04";

        public vbServerRecord()
            : base(vbServerType.Record, false)
        { }

        public override string ToString()
        {
            return "vbServerRecord: " + _RecordID + "  (" + _Date + ") (" + _FileSize + ")";
        }


        #region Implements abstract

        internal override string[] getFields() { return AllowedFields; }

        /// <summary>
        /// An unknown label returns null, while a known field that is unset returns a one-element
        /// array holding null.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "RecordID":
                    return new string[] { _RecordID };

                case "Date":
                    return new string[] { _Date };

                case "Size":
                    // The value comes from the parsed long, so a Size text that failed to parse in
                    // setField reads back as the earlier size, which starts at 0.
                    return new string[] { _FileSize.ToString() };

                case "vbXSN":
                    return new string[] { _vbXSN };

                case "vbXName":
                    return new string[] { _vbXName };

                case "FirstReceived":
                    return new string[] { _FirstReceived };

                case "LastReceived":
                    return new string[] { _LastReceived };
            }
            return null;
        }

        /// <summary>
        /// Returns false only for an unknown label; a known label always returns true, even when
        /// its value cannot be used.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "RecordID":
                    _RecordID = value;
                    return true;

                case "Date":
                    _Date = value;
                    return true;

                case "Size":
                    // Convert.ToInt64 turns null into 0, and parse or overflow errors are
                    // swallowed, so "abc" leaves the old size in place.
                    try { _FileSize = Convert.ToInt64(value); }
                    catch { }
                    return true;

                case "vbXSN":
                    _vbXSN = value;
                    return true;

                case "vbXName":
                    _vbXName = value;
                    return true;

                case "FirstReceived":
                    _FirstReceived = value;
                    return true;

                case "LastReceived":
                    _LastReceived = value;
                    return true;
            }
            return false;
        }

        #endregion

        #region Public properties

        public string RecordID
        {
            get { return (_RecordID); }
            set { _RecordID = value; }
        }

        public string Date // = "2008-10-01 14:23:42";
        {
            get 
            {
                string[] parseString = { "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss" };
                // _Date must be set and match one of the two formats before this getter is read,
                // otherwise ParseExact throws.
                DateTime pd = DateTime.ParseExact(_Date, parseString, null, DateTimeStyles.AllowWhiteSpaces);
                // The parsed value has no time zone kind, so ToLocalTime treats it as UTC: at
                // UTC+2, a stored 14:23:42 reads back as 16:23:42. The setter keeps the raw text,
                // so a value written and then read back can differ.
                return pd.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
            }
            set { _Date = value; }
        }

        public string RecordFile
        {
            get { return (_RecordFile); }
            set { _RecordFile = value; }
        }

        public long FileSize
        {
            get { return (_FileSize); }
            set { _FileSize = value; }
        }

        public string vbXSN
        {
            get { return (_vbXSN); }
            set { _vbXSN = value; }
        }

        public string vbXName
        {
            get { return (_vbXName); }
            set { _vbXName = value; }
        }

        public string FirstReceived
        {
            get 
            {
                // Unlike Date, an unset value here returns null instead of throwing.
                if (_FirstReceived != null)
                {
                    string[] parseString = { "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss" };
                    DateTime pd = DateTime.ParseExact(_FirstReceived, parseString, null, DateTimeStyles.AllowWhiteSpaces);
                    return pd.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                }
                return null;
            }
            set { _FirstReceived = value; }
        }

        public string LastReceived
        {
            get
            {
                if (_LastReceived != null)
                {
                    string[] parseString = { "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss" };
                    DateTime pd = DateTime.ParseExact(_LastReceived, parseString, null, DateTimeStyles.AllowWhiteSpaces);
                    return pd.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                }
                return null;
            }
            set { _LastReceived = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns true when either date is missing or this record's Date is strictly later than
        /// the given one. An equal or earlier date gives false.
        /// </summary>
        public bool checkData(String Date)
        {
            if (Date == null || _Date==null)
                return true;

            MySimpleTime mtThis = new MySimpleTime(_Date);
            if (mtThis.CompareTo(new MySimpleTime(Date)) > 0)
                return true;

            return false;
        }

        #endregion

        #region Implements IComparable

        public int CompareTo(Object obj)
        {
            try
            {
                // A null or non-record obj, or a date that MySimpleTime rejects, lands in the
                // catch and yields -1, so such records sort as if this one came first.
                vbServerRecord vbR = (vbServerRecord)obj;
                MySimpleTime mtThis = new MySimpleTime(_Date);

                return mtThis.CompareTo(new MySimpleTime(vbR._Date));
            }
            catch { }

            return -1;
        }

        #endregion
    }
}
