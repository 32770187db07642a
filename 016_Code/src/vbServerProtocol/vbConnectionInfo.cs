/*
 * Carries the details of one connection (numeric ID, IP text, user account and last action) and
 * maps them to and from string fields for the vbServerEntity serializer. getField turns each value
 * into a one-element string array, and setField parses UniqueID from text while storing the other
 * three as given. Copy builds a separate instance with the same four values, and CompareTo orders
 * connections by ascending UniqueID.
 */
using System;
using Telveria.Protocol;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.ConnectionInfo, false)]
    public class vbServerConnectionInfo : vbServerEntity, IComparable<vbServerConnectionInfo>
    {
        #region Public

        #region "Public Properties"

        public int UniqueID
        {
            get
            {
                return this._UniqueID;
            }
            set
            {
                this._UniqueID = value;
            }
        }
        public string IP
        {
            get
            {
                return this._IP;
            }
            set
            {
                this._IP = value;
            }
        }
        public string UserAccount
        {
            get
            {
                return this._UserAccount;
            }
            set
            {
                this._UserAccount = value;
            }
        }

        public string LastAction
        {
            get
            {
                return this._LastAction;
            }
            set
            {
                this._LastAction = value;
            }
        }
        #endregion

        public vbServerConnectionInfo()
            : base(vbServerType.ConnectionInfo, false)
        {
        }
        /// <summary>
        /// Copies the four stored values field by field into a new instance.
        /// </summary>
        public vbServerConnectionInfo Copy(MsgInfoMode newMode)
        {
            vbServerConnectionInfo info = new vbServerConnectionInfo();
            info._UniqueID = this._UniqueID;
            info._IP = this._IP;
            info._UserAccount = this._UserAccount;
            info._LastAction = this._LastAction;
            return info;
        }


        public override string ToString()
        {
            return ("vbServerConnectionInfo: " + this._UniqueID + " (" + this._UserAccount + ")");
        }

        #endregion

        #region Internal
        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// These labels match the cases handled by getField and setField; an unknown label gives
        /// null from getField and false from setField.
        /// </summary>
        private static string[] AllowedFields = new string[]
		{
			"UniqueID","IP","UserAccount","LastAction"
		};
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "UniqueID":
                    // The integer ID is sent as its decimal text, e.g. 42 becomes "42".
                    return new string[] { this._UniqueID.ToString() };
                case "IP":
                    return new string[] { this._IP };
                case "UserAccount":
                    return new string[] { this._UserAccount };
                case "LastAction":
                    return new string[] { this._LastAction };
            }
            return null;
        }

        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "UniqueID":
                    // If the text cannot be converted, the exception is swallowed, UniqueID keeps
                    // its previous value, and the label is still reported as handled.
                    try { this._UniqueID = ConvertExtend.ToInt32((object)value); }
                    catch { }
                    return true;
                case "IP":
                    this._IP = value;
                    return true;
                case "UserAccount":
                    this._UserAccount = value;
                    return true;
                case "LastAction":
                    this._LastAction = value;
                    return true;
            }
            return false;
        }

        #endregion

        #region Private
        private int _UniqueID;
        private string _IP;
        private string _UserAccount;
        private string _LastAction;

        public int CompareTo(vbServerConnectionInfo other)
        {
            // Subtracting the IDs gives the sign needed for ascending order; for example, 3
            // against 5 yields -2, so 3 sorts first.
            return (this._UniqueID - other.UniqueID);
        }
        #endregion

    }
}
