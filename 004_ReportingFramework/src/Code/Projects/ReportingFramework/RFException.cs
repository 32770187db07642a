/*
 * Defines two exceptions for restoring a database: one for a version mismatch between the current
 * database and the restore source, and one for corrupted restore data. Each builds its text from a
 * static template passed to the ApplicationException base.
 */
using System;

namespace Telveria.ReportingFramework
{
    #region RFIncorrectRestoreDatabaseVersion

    public class RFIncorrectRestoreDatabaseVersion : ApplicationException
    {
        #region Fields
        private static string _message = "The Current Version is {0} while the Restore Version is {1}";
        #endregion
        #region Constructor
        /// <summary>
        /// Fills {0} with the current version and {1} with the restore version, so 3 and 5 give
        /// "The Current Version is 3 while the Restore Version is 5".
        /// </summary>
        public RFIncorrectRestoreDatabaseVersion(int currentVersion, int restoreVersion)
            : base(string.Format(_message, currentVersion, restoreVersion))
        {
        }

        #endregion
    }
    #endregion

    #region RFCorruptedRestoreDatabase
    public class RFCorruptedRestoreDatabase : ApplicationException
    {
        #region Fields
        private static string _message = "The Restore Database has been corrupted";
        #endregion
        #region Constructor
        public RFCorruptedRestoreDatabase()
            : base(_message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException.
        /// </summary>
        public RFCorruptedRestoreDatabase(Exception innerException)
            : base(string.Format(_message), innerException)
        {
        }

        #endregion
    }
    #endregion

}
