/*
 * Defines plain data types for master and slave entities, images, log events and collections,
 * along with StdError, a base class that gathers error records. Derived classes call one of the
 * protected LastError overloads. Each overload logs through LLog and adds MEErrorInformation
 * entries to a private list. Callers then drain that list with LastErrorList or LastErrorString,
 * and both clear it, so each error is reported once. MEMasterSlaveInformation provides two
 * orderings: CompareTo by site GUID and a static Comparison by GUID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.EntityClient;
using System.Data.SqlClient;

using Telveria.Common.Constants;
using Telveria.Common.Security;
using Telveria.Common.Windows;
using Telveria.Common.Log;
using Telveria.DAL;
using Telveria.Common.UI;
using Telveria.Common.Installer;
using Telveria.Common;
using Telveria.Common.INI;
using System.Windows;

namespace Telveria.MasterEntity 
{
    /// <summary>
    /// One error record: Code classifies it, User holds the message text, and DetailInfo holds
    /// extra text, which for exceptions is the stack trace.
    /// </summary>
    public class MEErrorInformation
    {
        public MEErrorType Code;
        public String User;
        public String DetailInfo;

        public override string ToString() {
            if (User != null) {
                return "MEErrorInformation: " + Code + " - " + User;
            }

            return "MEErrorInformation: " + Code + " - <unknonwn>";
        }
    }

    public abstract class StdError 
    {
        /// <summary>
        /// Shared by all the LastError overloads and both readers; entries stay in the order they
        /// were added until a reader clears the list.
        /// </summary>
        List<MEErrorInformation> _LastError = new List<MEErrorInformation>();

        /// <summary>
        /// Records the exception with Code Exception, its message in User and its stack trace in
        /// DetailInfo, then recurses into InnerException. An outer exception with an inner one that
        /// has its own inner therefore adds three entries, outermost first. A null argument is
        /// ignored.
        /// </summary>
        protected void LastError(Exception e) 
        {
            if (e != null) {
                LLog.Error(this, e);

                MEErrorInformation meError = new MEErrorInformation();

                meError.Code = MEErrorType.Exception;
                meError.User = e.Message;
                meError.DetailInfo = e.StackTrace;

                _LastError.Add(meError);

                //
                // Possibility of Inner exceptions...
                //
                if (e.InnerException != null) {
                    LastError(e.InnerException);
                }
            }
        }

        protected void LastError(MEErrorInformation e) 
        {
            if (e != null) {
                LLog.Error(this, "MEErrorInformation: " + e.Code + " : " + e.User);
                if (e.DetailInfo != null) {
                    LLog.Error(this, "Details: " + e.DetailInfo);
                }

                _LastError.Add(e);
            }
        }

        /// <summary>
        /// Logs every element, then appends the whole array in one step; a null array adds nothing.
        /// </summary>
        protected void LastError(MEErrorInformation[] e) 
        {
            if (e != null) {
                foreach (MEErrorInformation error in e) {
                    LLog.Error(this, "MEErrorInformation: " + error.Code + " : " + error.User);
                    if (error.DetailInfo != null) {
                        LLog.Error(this, "Details: " + error.DetailInfo);
                    }
                }

                _LastError.AddRange(e);
            }
        }

        /// <summary>
        /// Builds a record from its parts and always logs and appends it, even when msg or extra is
        /// null.
        /// </summary>
        protected void LastError(MEErrorType code, String msg, String extra) 
        {
            MEErrorInformation meError = new MEErrorInformation();

            meError.Code = code;
            meError.User = msg;
            meError.DetailInfo = extra;

            LLog.Error(this, "MEErrorInformation: " + meError.Code + " : " + meError.User);
            if (meError.DetailInfo != null) {
                LLog.Error(this, "Details: " + meError.DetailInfo);
            }

            _LastError.Add(meError);
        }

        /// <summary>
        /// Returns a copy of the pending errors and then empties the list, so a second call
        /// straight after returns an empty array.
        /// </summary>
        public MEErrorInformation[] LastErrorList() {
            MEErrorInformation[] lastError = _LastError.ToArray();

            _LastError.Clear();

            return lastError;
        }

        /// <summary>
        /// Joins the pending errors, putting a dashed line wrapped in CRLFs between them, and then
        /// empties the list. An exception entry whose DetailInfo contains "CheckVersion" prints
        /// only its message. Other exception entries print a header line, the message and the stack
        /// trace. Non-exception entries print the message, plus DetailInfo when it is non-empty.
        /// With no pending errors the result is an empty string.
        /// </summary>
        public String LastErrorString() {
            StringBuilder sb = new StringBuilder();

            for (Int32 i = 0; i < _LastError.Count; i++) {
                if (i != 0) {
                    sb.Append("\r\n" + "-------------------------------------------------" + "\r\n");
                }
                if (_LastError[i].Code == MEErrorType.Exception) {
                    if (_LastError[i].DetailInfo != null && _LastError[i].DetailInfo.IndexOf("CheckVersion") >= 0) {
                        sb.Append(_LastError[i].User);
                    }
                    else {
                        sb.Append("Exception Message:" + "\r\n");
                        sb.Append(_LastError[i].User);
                        sb.Append("\r\n");
                        sb.Append(_LastError[i].DetailInfo);
                    }
                }
                else {
                    sb.Append(_LastError[i].User);
                    if (_LastError[i].DetailInfo != null && _LastError[i].DetailInfo.Length > 0) {
                        sb.Append("\r\n");
                        sb.Append(_LastError[i].DetailInfo);
                    }
                }
            }

            _LastError.Clear();

            return sb.ToString();
        }
    }

    public class MEImageInfo
    {
        public Int32 ImageID;
        public String Name;
        public Byte[] ImageData;
    }

    public class MESlaveStatus
    {
        public String MasterID;
        public String SlaveID;
        public String SiteID;

        public String FolderName;
        public String MachineName;

        public MESlaveStatusType Status;
    }

    public class MEMasterSlaveInformation : IComparable<MEMasterSlaveInformation>
    {
        public String MasterName;
        public String ReferenceName;

        public String SiteGuid;
        public String GUID;

        public override string ToString() {
            return "MEMasterSlaveInformation: " + MasterName + " (" + ReferenceName + ")";
        }

        #region IComparable<MEMasterSlaveInformation> Members

        /// <summary>
        /// Orders by SiteGuid without regard to case. Entries that have a SiteGuid sort before
        /// entries that do not, and two entries without one compare equal. For example, "ab"
        /// against "AB" gives 0, and a non-null SiteGuid against a null one gives -1.
        /// </summary>
        public Int32 CompareTo(MEMasterSlaveInformation other) {
            if (this.SiteGuid != null && other.SiteGuid != null) {
                return String.Compare(this.SiteGuid, other.SiteGuid, true);
            }
            if (this.SiteGuid != null) {
                return -1;
            }
            if (other.SiteGuid != null) {
                return 1;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// A separate ordering by GUID, also case-insensitive. Its signature matches
        /// Comparison&lt;T&gt;, so it can be passed to a sort in place of CompareTo.
        /// </summary>
        public static Int32 Comparison(MEMasterSlaveInformation info, MEMasterSlaveInformation info2) {
            return String.Compare(info.GUID, info2.GUID, true);
        }
    }

    public class MEMasterLogEvent
    {
        public EntityKey Key;
        public String Date;
        public Int32 SiteID;
        public String SiteGuid;
        public String Message;
    }

    public class MEvbOnline 
    {
        public EntityKey Key;
        public String SN;
        public String Address;
        public String ProflashVersion;
        public String Decription;
    }

    /// <summary>
    /// Pairs a slave's ID and name with an error record; ToString shows a placeholder when Error is
    /// null.
    /// </summary>
    public class MEFailedSlaveDetails 
    {
        public String SlaveID;
        public String SlaveName;
        public MEErrorInformation Error;

        public override string ToString() {
            if (Error != null) {
                return "MEFailedSlaveDetails: " + Error.Code + " - " + Error.User;
            }

            return "MEFailedSlaveDetails: <unknonwn>";
        }
    }

    public class MEMasterCollection
    {
        public String ServiceVersion;
        public Int32 DatabaseVersion;
        public String MasterID;
        public String MasterName;
        public Byte[] binData;
    }

    public class MEFolderMachineInfo
    {
        public String FolderName;
        public String MachineName;
    }

    public class MEOnlineCollection
    {
        public String ServiceVersion;
        public Int32 DatabaseVersion;
        public Int32 OnlineSN;
        public Byte[] binData;
    }

    public class MEMasterSlaveMap 
    {
        public String MasterID;
        public String SlaveID;
        public String ReferenceName;
    }

    public class MENewSlaveDetails
    {
        public String parentKeyID;
        public String newName;
        public String newChildName;
        public String newReferenceName;
        public String onlineSN;
        public Double xlong;
        public Double xlat;
    }
}
